using UnityEngine;
using UnityEngine.EventSystems;

public class Deadmans_Switch : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	// If the switch is held down
	private bool bPressed;

	// Pressing the switch while idle starts the run
	public void OnPointerDown(PointerEventData eventData){
		bPressed = true;
		if(Kneersite.kPlayer.IsIdle()){
			Kneersite.kPlayer.StartRunning();
		}
	}

	// Letting go while in play kills the player
	public void OnPointerUp(PointerEventData eventData){
		if(bPressed && !Kneersite.kPlayer.IsIdle() && !Kneersite.kPlayer.IsDead() && !Kneersite.kPlayer.IsRevive()){
			Kneersite.kPlayer.Die(Kneersite.Death.Switch);
		}
		bPressed = false;
	}

	// Puts the switch back up without a death, so the next press resumes the run after a revive
	public void Released(){
		bPressed = false;
	}
}
