// Stand-in for the VR input plugin that loads this code; that plugin, its runtime and the headset
// are not to be had here. It holds only what src/ calls: no device, runtime, values, events or bindings.
using System.Collections.Generic;
using System.Linq;

namespace Valve.VR
{
    public interface ISteamVR_Action_In { }

    public interface ISteamVR_Action_Out { }

    /// <summary>
    /// An action known by its path. Copies share the original's state, so a copy taken at any time
    /// sees the set that PreinitializeFinishActionSets gives the original.
    /// </summary>
    public abstract class SteamVR_Action
    {
        private class SharedState
        {
            public string fullPath;
            public SteamVR_ActionSet actionSet;
        }

        private SharedState state;

        public string fullPath { get { return state.fullPath; } }
        public SteamVR_ActionSet actionSet { get { return state.actionSet; } internal set { state.actionSet = value; } }

        public static T Create<T>(string path) where T : SteamVR_Action, new()
        {
            return new T { state = new SharedState { fullPath = path } };
        }

        public T GetCopy<T>() where T : SteamVR_Action
        {
            return (T)MemberwiseClone();
        }
    }

    public class SteamVR_Action_Boolean : SteamVR_Action, ISteamVR_Action_In { }
    public class SteamVR_Action_Single : SteamVR_Action, ISteamVR_Action_In { }
    public class SteamVR_Action_Vector2 : SteamVR_Action, ISteamVR_Action_In { }
    public class SteamVR_Action_Vector3 : SteamVR_Action, ISteamVR_Action_In { }
    public class SteamVR_Action_Pose : SteamVR_Action, ISteamVR_Action_In { }
    public class SteamVR_Action_Skeleton : SteamVR_Action, ISteamVR_Action_In { }
    public class SteamVR_Action_Vibration : SteamVR_Action, ISteamVR_Action_Out { }

    /// <summary>
    /// A set known by its path. Copies share the original's list of actions.
    /// </summary>
    public class SteamVR_ActionSet
    {
        public string fullPath { get; private set; }
        public List<SteamVR_Action> allActions { get; } = new List<SteamVR_Action>();

        public static T Create<T>(string path) where T : SteamVR_ActionSet, new()
        {
            return new T { fullPath = path };
        }

        public T GetCopy<T>() where T : SteamVR_ActionSet
        {
            return (T)MemberwiseClone();
        }
    }

    /// <summary>
    /// The host's registry, filled by SteamVR_Actions.PreInitialize. Each call replaces what an
    /// earlier one left.
    /// </summary>
    public static class SteamVR_Input
    {
        public static SteamVR_ActionSet[] actionSets;
        public static SteamVR_Action[] actions;
        public static ISteamVR_Action_In[] actionsIn;
        public static ISteamVR_Action_Out[] actionsOut;
        public static SteamVR_Action_Vibration[] actionsVibration;
        public static SteamVR_Action_Pose[] actionsPose;
        public static SteamVR_Action_Boolean[] actionsBoolean;
        public static SteamVR_Action_Single[] actionsSingle;
        public static SteamVR_Action_Vector2[] actionsVector2;
        public static SteamVR_Action_Vector3[] actionsVector3;
        public static SteamVR_Action_Skeleton[] actionsSkeleton;
        public static ISteamVR_Action_In[] actionsNonPoseNonSkeletonIn;

        public static Dictionary<string, SteamVR_ActionSet> actionSetsByPath = new Dictionary<string, SteamVR_ActionSet>();
        public static Dictionary<string, SteamVR_Action> actionsByPath = new Dictionary<string, SteamVR_Action>();

        public static void PreinitializeActionSetDictionaries()
        {
            actionSetsByPath = actionSets.ToDictionary(set => set.fullPath);
        }

        public static void PreinitializeActionDictionaries()
        {
            actionsByPath = actions.ToDictionary(action => action.fullPath);
        }

        /// <summary>
        /// Gives each action the set named by the "/actions/&lt;set&gt;" part of its path and adds
        /// it to that set's actions.
        /// </summary>
        public static void PreinitializeFinishActionSets()
        {
            foreach (SteamVR_Action action in actions)
            {
                SteamVR_ActionSet set = actionSetsByPath[string.Join("/", action.fullPath.Split('/').Take(3))];
                action.actionSet = set;
                set.allActions.Add(action);
            }
        }
    }
}
