/*
 * Shows its sprite by tweening its colour to opaque white, and hides it by tweening to transparent
 * black, over the given duration.
 */
using UnityEngine;
using DG.Tweening;
public class BackGroundControllerForEveryone : MonoBehaviour
{
    public SpriteRenderer sprite;

    

    public void GoFadeIn(float Duration) {
        sprite.DOColor(new Color(1, 1, 1, 1), Duration);
    }

    public void GoFadeOut(float Duration) {
        sprite.DOColor(new Color(0, 0, 0, 0), Duration);
    } 
}
