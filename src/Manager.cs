/*
 * Scene object whose TrackableBehaviour field points to the CatTarget.
 */
using UnityEngine;

public class Manager : MonoBehaviour
{
    public CatTarget TrackableBehaviour;
}
