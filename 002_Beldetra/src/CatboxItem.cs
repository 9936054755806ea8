/*
 * A box whose content is randomly alive or dead. Interacting queues a task that plays the matching
 * sound and dialogue, records which outcome was seen in SpecialState, and fires an achievement
 * once both outcomes have been seen. The scene references are read by casting TheId, so TheId must
 * be a CatboxId.
 */
using Calratec.DialogueTrees;
using Calratec.Extensions;
using Beldetra.InteractiveItem;
using strange.extensions.injector.api;
using UnityEngine;

public class CatboxItem : InteractiveItem {
    bool _isAlive;
    
    public CatboxItem() {
        OnInteraction = delegate {
            new ItemTasks(this).ClearJob().InteractTask(InteractAction, true).StartJob();
        };
    }

    [Inject]
	public Beldetra.Achievements.IAchievementManager AchievementManager { get; set; }

    GameObject Dead {
        get { return ((CatboxId)TheId).Dead; }
    }

    DTOwner AliveDialogue {
        get { return ((CatboxId)TheId).AliveDialogue; }
    }

    DTOwner DeadDialogue {
        get { return ((CatboxId)TheId).DeadDialogue; }
    }

    SFXView AliveSFX {
        get { return ((CatboxId)TheId).AliveSFX; }
    }

    SFXView DeadSFX {
        get { return ((CatboxId)TheId).DeadSFX; }
    }

    void InteractAction() {
        // Without a Dialogue nothing is played or recorded, but the player is still returned to
        // the normal state below.
        if (Dialogue != null) {
            if (_isAlive) {
                SpecialState |= (int)CatboxId.SpecialStates.ObservedAlive;
                AliveSFX.Play();
                AliveDialogue.Play();
            } else {
                SpecialState |= (int)CatboxId.SpecialStates.ObservedDead;
                DeadSFX.Play();
                DeadDialogue.Play();
            }

            // The flags persist through SpecialState, so seeing alive and dead on separate rolls
            // completes the check. It fires again on every later look.
            if (HasBeenObservedAlive() && HasBeenObservedDead()) {
				AchievementManager.ExamineCatBox();
            }
        }
		thePlayer.ApplyRootMotionAndReturnToNormalState();
    }

    public void Reset() {
        // Integer Range excludes 10, so it yields 0–9 and only 6–9 pass, making the box alive 4
        // times in 10. The dead object is shown only when the box is not alive.
        _isAlive = UnityEngine.Random.Range(0, 10) > 5;
        Dead.SetActive(!_isAlive);
    }

    public override void SetFromSpecialSave(int saveItemState) {
        SpecialState = saveItemState;
    }

    public bool HasBeenObservedAlive() {
        return ((CatboxId.SpecialStates)SpecialState).HasFlag(CatboxId.SpecialStates.ObservedAlive);
    }

    public bool HasBeenObservedDead() {
        return ((CatboxId.SpecialStates)SpecialState).HasFlag(CatboxId.SpecialStates.ObservedDead);
    }
}
