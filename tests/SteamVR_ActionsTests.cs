/*
 * Checks, by reflection and by walking the static SteamVR_Input registry, that
 * SteamVR_Actions.PreInitialize leaves sets, actions, lookup dictionaries and typed arrays in
 * agreement. Paths turns any sequence of actions into their full paths, so arrays of different
 * element types can be compared in order. ActionPath builds the path an action should have from
 * its set path and name, choosing the in or out segment by the action's interface.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Valve.VR;
using Xunit;

namespace Valve.VR.Tests
{
    /// <summary>
    /// Every test starts as the host does, with SteamVR_Actions.PreInitialize(). The registry is
    /// static, so the tests share one class and run one after another.
    /// </summary>
    public class SteamVR_ActionsTests
    {
        /// <summary>
        /// Casting to SteamVR_Action lets interface-typed arrays such as ISteamVR_Action_In[] be
        /// compared by path; a member that is not an action throws InvalidCastException.
        /// </summary>
        private static string[] Paths(IEnumerable<object> actions)
        {
            return actions.Cast<SteamVR_Action>().Select(action => action.fullPath).ToArray();
        }

        private static string ActionPath(string setPath, string name, SteamVR_Action action)
        {
            // Example: set "/actions/default", name "A" and an input action give
            // "/actions/default/in/A"; an ISteamVR_Action_Out action gives
            // "/actions/default/out/A".
            return setPath + (action is ISteamVR_Action_Out ? "/out/" : "/in/") + name;
        }

        [Fact]
        public void PreInitializeRegistersTheSetsAndGivesEachActionTheSetItsPathNames()
        {
            SteamVR_Actions.PreInitialize();

            Assert.Equal(new[] { "/actions/default", "/actions/platformer", "/actions/buggy", "/actions/mixedreality" },
                SteamVR_Input.actionSets.Select(set => set.fullPath));
            Assert.Equal(20, SteamVR_Input.actions.Length);
            foreach (SteamVR_Action action in SteamVR_Input.actions)
            {
                // The pattern requires exactly the set's path, one in or out segment and one final
                // name, so a wrong set or a deeper path fails; Regex.Escape keeps the set path
                // literal.
                Assert.Matches("^" + Regex.Escape(action.actionSet.fullPath) + "/(in|out)/[^/]+$", action.fullPath);
                // Same, not Equal: the action must hold the very object the dictionary holds.
                Assert.Same(SteamVR_Input.actionSetsByPath[action.actionSet.fullPath], action.actionSet);
                Assert.Same(action, SteamVR_Input.actionsByPath[action.fullPath]);
            }
            // The sets' lists, joined in set order, must equal the actions array in order, so each
            // action sits in exactly one set and actions are grouped by set.
            Assert.Equal(Paths(SteamVR_Input.actions), Paths(SteamVR_Input.actionSets.SelectMany(set => set.allActions)));
        }

        [Fact]
        public void EachGetterHandsOutANewCopyUnderThePathItsNameGives()
        {
            SteamVR_Actions.PreInitialize();

            foreach (PropertyInfo getter in typeof(SteamVR_Actions).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                object value = getter.GetValue(null);
                // Two reads must give different objects, since each getter hands out a copy.
                Assert.NotSame(value, getter.GetValue(null));
                // Example: "_default_A" becomes ["default", "A"]; a set getter gives one part, and
                // name[1] is read only for actions.
                string[] name = getter.Name.TrimStart('_').Split('_');
                if (value is SteamVR_ActionSet set)
                {
                    Assert.Equal("/actions/" + name[0], set.fullPath);
                }
                else
                {
                    SteamVR_Action action = (SteamVR_Action)value;
                    Assert.Equal(ActionPath("/actions/" + name[0], name[1], action), action.fullPath);
                    // The copy sees the set given to the original after creation because copies
                    // share the original's state.
                    Assert.Equal("/actions/" + name[0], action.actionSet.fullPath);
                }
            }
        }

        [Fact]
        public void EachTypedSetViewForwardsToTheActionsOfItsSet()
        {
            SteamVR_Actions.PreInitialize();

            foreach (SteamVR_ActionSet set in SteamVR_Input.actionSets)
            {
                PropertyInfo[] views = set.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                // Counting only properties declared on the set's own type means each action of the
                // set needs exactly one view.
                Assert.Equal(set.allActions.Count, views.Length);
                foreach (PropertyInfo view in views)
                {
                    SteamVR_Action action = (SteamVR_Action)view.GetValue(set);
                    Assert.Equal(ActionPath(set.fullPath, view.Name, action), action.fullPath);
                }
            }
        }

        [Fact]
        public void EachTypedArrayHoldsTheActionsOfItsKindInOrder()
        {
            SteamVR_Actions.PreInitialize();
            SteamVR_Action[] all = SteamVR_Input.actions;

            Assert.Equal(Paths(all.OfType<ISteamVR_Action_In>()), Paths(SteamVR_Input.actionsIn));
            Assert.Equal(Paths(all.OfType<ISteamVR_Action_Out>()), Paths(SteamVR_Input.actionsOut));
            Assert.Equal(Paths(all.OfType<SteamVR_Action_Vibration>()), Paths(SteamVR_Input.actionsVibration));
            Assert.Equal(Paths(all.OfType<SteamVR_Action_Pose>()), Paths(SteamVR_Input.actionsPose));
            Assert.Equal(Paths(all.OfType<SteamVR_Action_Boolean>()), Paths(SteamVR_Input.actionsBoolean));
            Assert.Equal(Paths(all.OfType<SteamVR_Action_Single>()), Paths(SteamVR_Input.actionsSingle));
            Assert.Equal(Paths(all.OfType<SteamVR_Action_Vector2>()), Paths(SteamVR_Input.actionsVector2));
            Assert.Equal(Paths(all.OfType<SteamVR_Action_Vector3>()), Paths(SteamVR_Input.actionsVector3));
            Assert.Equal(Paths(all.OfType<SteamVR_Action_Skeleton>()), Paths(SteamVR_Input.actionsSkeleton));
            // Pose and skeleton actions are inputs too, so this is the input list with those two
            // kinds removed, in order.
            Assert.Equal(Paths(all.OfType<ISteamVR_Action_In>().Where(action => !(action is SteamVR_Action_Pose || action is SteamVR_Action_Skeleton))),
                Paths(SteamVR_Input.actionsNonPoseNonSkeletonIn));
        }
    }
}
