using System;
using Valve.VR;

namespace Example
{
    /// <summary>
    /// Does the loading host's part: registers the actions, then prints each set and its actions.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            SteamVR_Actions.PreInitialize();

            foreach (SteamVR_ActionSet set in SteamVR_Input.actionSets)
            {
                Console.WriteLine(set.fullPath);
                foreach (SteamVR_Action action in set.allActions)
                    Console.WriteLine("    " + action.fullPath + " (" + action.GetType().Name + ")");
            }
        }
    }
}
