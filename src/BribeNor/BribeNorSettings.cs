/*
 * Declares an empty ScriptableObject subclass with no fields or methods.
 */
using UnityEngine;

namespace BribeNor
{
public class BribeNorSettings : ScriptableObject
{
}
}
