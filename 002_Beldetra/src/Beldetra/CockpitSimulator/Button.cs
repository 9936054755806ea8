/*
 * A pressable cockpit control. Interaction either sends the hand to the pivot first, passing
 * InPosition as a callback, or calls InPosition directly. InPosition plays a random click at a
 * varied pitch. It fires the attached ButtonActionAbstract only if the button was already on and
 * the minigame is not over, then flips the on state and its light. Update separately animates the
 * button along local z once PushButtonIn starts it: in over maxTime seconds, then back out over
 * the same time. OnPause and OnResume pause and restart the click audio.
 */
using UnityEngine;
using Beldetra.CockpitSimulator;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
    [RequireComponent(typeof(AudioSource))]
    public class Button : ConsoleInputAbstract
    {
        public bool on;

        /// <summary>
        /// Cleared after the first press when OneShot is set, so later presses still click but no
        /// longer toggle the button or fire its action.
        /// </summary>
        private bool active = true;
        
        public bool OneShot;

        public Transform pivot;

        public ButtonActionAbstract action;

        public GameObject light;

        /// <summary>
        /// Push depth added to the resting local z, so the button travels between defaultZ and
        /// defaultZ + zMovement.
        /// </summary>
        public float zMovement = 0.012f;

        float defaultZ;
        float minZ;

        /// <summary>
        /// Seconds for each half of the push animation, so a full in-and-out takes twice this, 0.14
        /// s by default.
        /// </summary>
        float maxTime = 0.07f;

#pragma warning disable 0649
        public AudioClip[] buttonAudio;
        bool audioPaused = false;
        protected AudioSource audioSource;
#pragma warning restore 0649

        protected override void OnStart()
        {
            base.OnStart();

            // Rest and pushed z are taken once, from the local position the button has at start.
            defaultZ = transform.localPosition.z;
            minZ = transform.localPosition.z + zMovement;

            audioSource = GetComponent<AudioSource>();
        }

        public override void OnInteract(HandMovement Hand)
        {
            base.OnInteract(Hand);

            Unhighlight();

            if (pivot != null)
            {
                // InPosition is handed to the hand movement as a callback instead of being called
                // here.
                Hand.MoveToButton(pivot, InPosition, this);
            }
            else
            {
                InPosition();
            }
            
        }


        public virtual void InPosition()
        {

            audioSource.volume = AudioManager.Instance.soundEffectVolume;
            // Pitch varies by up to 10 percent either way so repeated clicks do not sound
            // identical.
            audioSource.pitch = Random.Range(0.9f, 1.1f);
            if (buttonAudio != null && buttonAudio.Length > 0)
            {
                audioSource.PlayOneShot(buttonAudio[Random.Range(0, buttonAudio.Length)]);
            }

            if (active)
            {
                if (action != null)
                {
                    // The action fires only if on was already true before the toggle below. From
                    // off, the first press just turns the button on and the second press fires.
                    if (on && !miniGameOver)
                    {
                        action.PerformAction();
                    }
                }

                if (OneShot)
                {
                    active = false;
                }

                on = !on;

                if (light != null)
                {
                    light.SetActive(on);
                }
            }

            
        }

        public override void Move(Vector2 joypad)
        {

        }

        public override void OnStopInteract(HandMovement Hand)
        {

        }

        public void PushButtonIn()
        {
            // Restarts the in-out animation; clearing pushedIn makes Update begin with the inward
            // half.
            animateButton = true;
            pushedIn = false;
        }

        

        bool pushedIn = false;
        bool animateButton = false;

        float currentTime = 0;


        void Update()
        {
            if (animateButton)
            {
                currentTime += Time.deltaTime;
                // t is the fraction of the current half that has elapsed. After 0.035 s of the
                // default 0.07 s, t = 0.5 and the button sits 0.006 past defaultZ.
                float t = currentTime / maxTime;

                if (!pushedIn)
                {
                    if (t < 1)
                    {
                        var diffDist = Mathf.Abs(defaultZ - minZ);
                        var zPos = defaultZ + (diffDist * t);
                        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, zPos);
                    }
                    else
                    {
                        // Snaps exactly to minZ on the frame t reaches 1, then resets the timer
                        // for the return half.
                        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, minZ);
                        currentTime = 0;
                        pushedIn = true;
                    }
                }
                else
                {
                    if (t < 1)
                    {
                        var diffDist = Mathf.Abs(defaultZ - minZ);
                        // The return half runs the same distance backwards from minZ toward
                        // defaultZ.
                        var zPos = minZ - (diffDist * t);
                        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, zPos);
                    }
                    else
                    {
                        // Ends at exactly defaultZ and stops animating until the next
                        // PushButtonIn.
                        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, defaultZ);
                        currentTime = 0;
                        animateButton = false;
                    }
                }
            }
        }



        protected virtual void OnPause()
        {
            // Remembers that this component paused the clip, so OnResume restarts only audio it
            // paused itself.
            if(audioSource.isPlaying)
            {
                audioSource.Pause();
                audioPaused = true;
            }

        }

        protected virtual void OnResume()
        {
            if(audioPaused)
            {
                audioSource.Play();
                audioPaused = false;
            }
        }
    }

}
