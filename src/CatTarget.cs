using UnityEngine;

// The tracked target that the cat stands on.
public class CatTarget : MonoBehaviour
{
    public GameObject Cat;
}
