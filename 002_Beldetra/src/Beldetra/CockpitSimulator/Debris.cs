/*
 * Launches a piece of debris at a destination, shrinks it as it travels, and destroys it after a
 * fixed run time, with pause support. Launch applies force and spin and starts a coroutine that
 * counts only unpaused time. Pause stores the rigidbody's velocities before sleeping it, and
 * resume restores them. The first collision is reported through CrackWindscreen.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.mediation.impl;
using Beldetra.Achievements;
using Beldetra.SpecialAction;
using Calratec.Scripts;
using strange.extensions.context.api;

namespace Beldetra.CockpitSimulator
{    
    [RequireComponent(typeof(Rigidbody))]
    public class Debris : PauseableView
    {
        public Transform destination;
        float speed = 4;
        float lookDelay = 1.0f;
        float minScaleDist = 0.5f;
        float maxScaleDist = 8f;
        Vector3 initalPosition;

        [Inject]
        public IAchievementManager AchievementManager { get; set; }

        public bool hasBeenLaunched;

        bool collisionHappened = false;
        float time;
        Vector3 savedVelocity;
        Vector3 savedAngularVelocity;

        public void OnCollisionEnter(Collision col)
        {
            if (!collisionHappened)
            {
                AchievementManager.CrackWindscreen();
                collisionHappened = true;
            }
        }

        public void Launch()
        {
            hasBeenLaunched = true;
            initalPosition = transform.position;
            // Force scales with the distance to the destination: with speed 4 and a destination 5
            // units away, the force has magnitude 20.
            GetComponent<Rigidbody>().AddForce((destination.position - transform.position) * speed);
            // The integer overload of Random.Range gives a factor of 10 to 29, applied to a vector
            // of length at most 1.
            GetComponent<Rigidbody>().AddTorque(Random.insideUnitSphere * Random.Range(10, 30));
            // Thirty seconds of unpaused time, counted in the time field.
            StartCoroutine(DestoryAfterTime(30));
        }

        private IEnumerator DestoryAfterTime(float t)
        {
            while (time < t)
            {
                if (!paused)
                {
                    time += Time.deltaTime;
                    // Scale stays 1 until the debris is 0.5 units from its start, then falls
                    // linearly to 0 at 8.5 units: at 4.5 units, (4.5-0.5)/8 gives 0.5.
                    transform.localScale = Vector3.one * Mathf.Lerp(1, 0, Mathf.Clamp(Vector3.Distance(transform.position, initalPosition) - minScaleDist, 0, maxScaleDist) / maxScaleDist);
                }
                yield return null;
            }
            Destroy(gameObject);
        }

        public override void OnPause()
        {
            base.OnPause();
            // Velocities are saved before Sleep so that OnResume can restore the motion the body
            // had.
            savedVelocity = GetComponent<Rigidbody>().velocity;
            savedAngularVelocity = GetComponent<Rigidbody>().angularVelocity;
            GetComponent<Rigidbody>().Sleep();
        }

        public override void OnResume()
        {
            base.OnResume();
            GetComponent<Rigidbody>().WakeUp();
            GetComponent<Rigidbody>().velocity = savedVelocity;
            GetComponent<Rigidbody>().angularVelocity = savedAngularVelocity;
        }
    }
}
