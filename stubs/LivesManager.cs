// Stand-in for the LivesManager of ExaGames' lives package: ButtonController only holds a
// reference to it; the game counts its lives in DemoScript.
using UnityEngine;

namespace ExaGames.Common
{
    public class LivesManager : MonoBehaviour
    {
    }
}
