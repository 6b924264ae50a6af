using UnityEngine;
using DG.Tweening;

public class MoveAbleWallController : MonoBehaviour
{
    public bool isMoveToNextPos;
    public Vector3 NextPos;
    public float MoveDuration = 1f;

    public void OffMeshRenderAndCollider()
    {
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
    }

    public void OnMeshRenderAndCollider()
    {
        gameObject.GetComponent<MeshRenderer>().enabled = true;
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// A wall set to move slides to its next position; any other wall stays where it is.
    /// </summary>
    public void MoveToNextPosOrNotForRevive()
    {
        if (isMoveToNextPos)
        {
            gameObject.transform.DOLocalMove(NextPos, MoveDuration);
        }
    }
}
