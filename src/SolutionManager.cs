/*
 * An empty MonoBehaviour with no fields or methods, so messages do nothing.
 */
using UnityEngine;

public class SolutionManager : MonoBehaviour {
}
