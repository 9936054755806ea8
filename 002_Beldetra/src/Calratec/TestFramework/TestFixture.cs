/*
 * Declares an empty MonoBehaviour subclass with no members of its own.
 */
using UnityEngine;

namespace Calratec.TestFramework
{
    public class TestFixture : MonoBehaviour
    {

    }
}
