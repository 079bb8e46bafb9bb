/*
 * Declares Util in the BellaLio.Jni namespace, a class with no members.
 */
using UnityEngine;

namespace BellaLio.Jni
{
    class Util {
    }
}
