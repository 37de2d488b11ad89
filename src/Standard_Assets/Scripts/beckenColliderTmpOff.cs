/*
 * Empty component with no fields or methods, so it adds no behaviour.
 */
using UnityEngine;
using System;

[Serializable]
public class beckenColliderTmpOff : MonoBehaviour
{
}
