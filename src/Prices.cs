/*
 * Holds the power-adder values as static ints in a nested static class, so they can be read
 * without an instance; the fields are not readonly.
 */
using UnityEngine;
public class Prices : MonoBehaviour
{
    public static class PowerAdders
    {
        public static int plate = 10;

        public static int fogger = 25;

        public static int multikit = 50;

        public static int roots = 25;

        public static int screw = 50;

        public static int turbo = 25;

        public static int twinturbo = 50;

        public static int belt = 25;

        public static int crank = 50;
    }
}
