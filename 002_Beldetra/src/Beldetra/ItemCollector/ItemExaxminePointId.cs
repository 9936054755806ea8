/*
 * ItemExaminePointId builds an ExaminePoint in Init from its required Collider, a highlighter
 * driver around the Highlighter found from it, and its Interactable flag. ExaminePoint checks
 * whether a camera can see it, turns its highlight on and off, and runs a replaceable examination
 * action. IsVisible linecasts from the camera to each bound point of the collider. It returns true
 * at the first cast whose first hit is this collider. If no cast reaches the collider, it can also
 * remove the highlight.
 */
using System.Collections.Generic;
using Beldetra.Common;
using UnityEngine;
using Beldetra.Loader;
using HighlightingSystem;

namespace Beldetra.ItemCollector
{
    [RequireComponent(typeof(Collider))]
    public class ItemExaminePointId : Id
    {
        public ExaminePoint TheExaminePoint;
        public bool Interactable = true;

        public override void Init()
        {
            // A new ExaminePoint replaces the old one on each Init, so callers must read
            // TheExaminePoint after Init has run.
            TheExaminePoint = new ExaminePoint();
            TheExaminePoint.ExamineCollider = GetComponent<Collider>();
            TheExaminePoint.TheHighlighterDriver = new HighlighterDriver(this.FindMe<Highlighter>());
            TheExaminePoint.Interactable = Interactable;
        }

        private void Update() {
           
        }
    }

    public class ExaminePoint
    {
        public Collider ExamineCollider;
        public bool Interactable;

        public bool IsHighlighted { get; private set; }

        /// <summary>
        /// These default to no-ops, so callers can run them without null checks.
        /// </summary>
        public System.Action ExaminationAction = () => { };
        public System.Action VisibleAction = () => { };

        public HighlighterDriver TheHighlighterDriver;


        /// <summary>
        /// Holds the segments cast by the last IsVisible call so DebugMe can draw them. The list is
        /// cleared at the start of each call. After an early true return, it holds only the
        /// segments cast up to that point.
        /// </summary>
        private readonly List<Pair<Vector3, Vector3>> rayas = new List<Pair<Vector3, Vector3>>();

        public bool IsVisible(UnityEngine.Camera theCamera, bool unhighlight = true)
        {
            Vector3 camPosition = theCamera.transform.position;

            rayas.Clear();

            foreach (Vector3 point in ExamineCollider.bounds.GetBoundPoints())
            {
                rayas.Add(new Pair<Vector3, Vector3>(camPosition, point));

                RaycastHit hit;

                // Linecast reports the first collider along the segment, so anything in front of
                // the point makes that point fail.
                if (Physics.Linecast(camPosition, point, out hit))
                {
                    if (ExamineCollider == hit.collider)
                    {
                        return true;
                    }
                }
            }

            // The highlight is removed by default only when no point is visible. Pass false to
            // keep it.
            if (unhighlight)
            {
                Unhighlight();
            }

            return false;
        }

        public void Highlight()
        {
            VisibleAction();

            TheHighlighterDriver.Highlight();
            IsHighlighted = true;
        }

        public void Unhighlight()
        {
            TheHighlighterDriver.Unhighlight();
            IsHighlighted = false;
        }

        public void DebugMe()
        {
            foreach (Pair<Vector3, Vector3> raya in rayas)
            {
                // With no duration given, each line is drawn for a single frame, so DebugMe must
                // be called every frame to stay on screen.
                Debug.DrawLine(raya.Left, raya.Right, Color.red);
            }
        }

        public void RunExaminationAction()
        {
            ExaminationAction();
        }
    }
}
