/*
 * Builds the SteamVR input registry for four action sets and twenty actions, and hands them to
 * SteamVR_Input. PreInitialize drives the sequence. It creates the sets, then the actions from
 * their path strings. It then fills each typed array on SteamVR_Input, and calls SteamVR_Input's
 * dictionary and finishing steps in a fixed order. Each static field is read through a public
 * getter that calls GetCopy on it. The four set classes at the end expose a set's actions as
 * properties that forward to those same getters.
 */
using Valve.VR;

namespace Valve.VR
{
    /// <summary>
    /// Holds every action set and action as a private static field named with a p_ prefix. Each
    /// field has a public getter of the same name without the prefix. The fields stay unset until
    /// PreInitialize runs.
    /// </summary>
    public class SteamVR_Actions
    {
        /// <summary>
        /// Backing field for the set at path "/actions/default". The leading underscore in the
        /// public name _default follows the pattern of p_ plus the set name.
        /// </summary>
        private static SteamVR_Input_ActionSet_default p__default;
        /// <summary>
        /// Callers get the result of GetCopy on the stored set rather than the field itself. The
        /// same pattern is repeated for every set and action below.
        /// </summary>
        public static SteamVR_Input_ActionSet_default _default { get { return p__default.GetCopy<SteamVR_Input_ActionSet_default>(); } }

        private static SteamVR_Input_ActionSet_platformer p_platformer;
        public static SteamVR_Input_ActionSet_platformer platformer { get { return p_platformer.GetCopy<SteamVR_Input_ActionSet_platformer>(); } }

        private static SteamVR_Input_ActionSet_buggy p_buggy;
        public static SteamVR_Input_ActionSet_buggy buggy { get { return p_buggy.GetCopy<SteamVR_Input_ActionSet_buggy>(); } }

        private static SteamVR_Input_ActionSet_mixedreality p_mixedreality;
        public static SteamVR_Input_ActionSet_mixedreality mixedreality { get { return p_mixedreality.GetCopy<SteamVR_Input_ActionSet_mixedreality>(); } }


        /// <summary>
        /// Creates the four sets from their paths and publishes them to SteamVR_Input.actionSets.
        /// PreInitialize calls it first, because the dictionary step that follows works from that
        /// array.
        /// </summary>
        static void StartPreInitActionSets()
        {
            // Each path has the form "/actions/<set>". The generic argument picks the typed set
            // class defined at the end of this code.
            p__default = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_default>("/actions/default");
            p_platformer = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_platformer>("/actions/platformer");
            p_buggy = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_buggy>("/actions/buggy");
            p_mixedreality = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_mixedreality>("/actions/mixedreality");

            // The array is built through the public getters, so the four Create calls above must
            // finish first. The order here is default, platformer, buggy, mixedreality.
            SteamVR_Input.actionSets = new SteamVR_ActionSet[] { _default, platformer, buggy, mixedreality };
        }


        /// <summary>
        /// Action fields follow the naming p_&lt;set&gt;_&lt;action&gt;. The getter name drops the
        /// p_ prefix, and the matching path is "/actions/&lt;set&gt;/in/&lt;action&gt;".
        /// </summary>
        private static SteamVR_Action_Boolean p_default_InteractUI;
        public static SteamVR_Action_Boolean default_InteractUI { get { return p_default_InteractUI.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Boolean p_default_Teleport;
        public static SteamVR_Action_Boolean default_Teleport { get { return p_default_Teleport.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Boolean p_default_GrabPinch;
        public static SteamVR_Action_Boolean default_GrabPinch { get { return p_default_GrabPinch.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Boolean p_default_GrabGrip;
        public static SteamVR_Action_Boolean default_GrabGrip { get { return p_default_GrabGrip.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Pose p_default_Pose;
        public static SteamVR_Action_Pose default_Pose { get { return p_default_Pose.GetCopy<SteamVR_Action_Pose>(); } }
        private static SteamVR_Action_Skeleton p_default_SkeletonLeftHand;
        public static SteamVR_Action_Skeleton default_SkeletonLeftHand { get { return p_default_SkeletonLeftHand.GetCopy<SteamVR_Action_Skeleton>(); } }
        private static SteamVR_Action_Skeleton p_default_SkeletonRightHand;
        public static SteamVR_Action_Skeleton default_SkeletonRightHand { get { return p_default_SkeletonRightHand.GetCopy<SteamVR_Action_Skeleton>(); } }
        private static SteamVR_Action_Single p_default_Squeeze;
        public static SteamVR_Action_Single default_Squeeze { get { return p_default_Squeeze.GetCopy<SteamVR_Action_Single>(); } }
        private static SteamVR_Action_Boolean p_default_HeadsetOnHead;
        public static SteamVR_Action_Boolean default_HeadsetOnHead { get { return p_default_HeadsetOnHead.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Boolean p_default_SnapTurnLeft;
        public static SteamVR_Action_Boolean default_SnapTurnLeft { get { return p_default_SnapTurnLeft.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Boolean p_default_SnapTurnRight;
        public static SteamVR_Action_Boolean default_SnapTurnRight { get { return p_default_SnapTurnRight.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Boolean p_default_openMenu;
        public static SteamVR_Action_Boolean default_openMenu { get { return p_default_openMenu.GetCopy<SteamVR_Action_Boolean>(); } }
        /// <summary>
        /// Haptic is the only output action. Its path uses "/out/" instead of "/in/", and it
        /// appears in the out and vibration arrays instead of the input arrays.
        /// </summary>
        private static SteamVR_Action_Vibration p_default_Haptic;
        public static SteamVR_Action_Vibration default_Haptic { get { return p_default_Haptic.GetCopy<SteamVR_Action_Vibration>(); } }
        private static SteamVR_Action_Vector2 p_platformer_Move;
        public static SteamVR_Action_Vector2 platformer_Move { get { return p_platformer_Move.GetCopy<SteamVR_Action_Vector2>(); } }
        private static SteamVR_Action_Boolean p_platformer_Jump;
        public static SteamVR_Action_Boolean platformer_Jump { get { return p_platformer_Jump.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Vector2 p_buggy_Steering;
        public static SteamVR_Action_Vector2 buggy_Steering { get { return p_buggy_Steering.GetCopy<SteamVR_Action_Vector2>(); } }
        private static SteamVR_Action_Single p_buggy_Throttle;
        public static SteamVR_Action_Single buggy_Throttle { get { return p_buggy_Throttle.GetCopy<SteamVR_Action_Single>(); } }
        private static SteamVR_Action_Boolean p_buggy_Brake;
        public static SteamVR_Action_Boolean buggy_Brake { get { return p_buggy_Brake.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Boolean p_buggy_Reset;
        public static SteamVR_Action_Boolean buggy_Reset { get { return p_buggy_Reset.GetCopy<SteamVR_Action_Boolean>(); } }
        private static SteamVR_Action_Pose p_mixedreality_ExternalCamera;
        public static SteamVR_Action_Pose mixedreality_ExternalCamera { get { return p_mixedreality_ExternalCamera.GetCopy<SteamVR_Action_Pose>(); } }

        /// <summary>
        /// Fills SteamVR_Input's flat action array plus one array per direction and value type.
        /// Every entry is read through a getter, so PreInitActions must run before this method. An
        /// action's index differs from array to array. For example, platformer_Move is 13 in
        /// actions, 12 in actionsIn and 9 in actionsNonPoseNonSkeletonIn.
        /// </summary>
        private static void InitializeActionArrays()
        {
            // Holds all 20 actions, grouped by set in the same order as PreInitActions creates
            // them. A new action must be added here and also to each typed array that matches its
            // kind.
            SteamVR_Input.actions = new SteamVR_Action[] { 
                /*(0)*/ default_InteractUI,
                /*(1)*/ default_Teleport,
                /*(2)*/ default_GrabPinch,
                /*(3)*/ default_GrabGrip,
                /*(4)*/ default_Pose,
                /*(5)*/ default_SkeletonLeftHand,
                /*(6)*/ default_SkeletonRightHand,
                /*(7)*/ default_Squeeze,
                /*(8)*/ default_HeadsetOnHead,
                /*(9)*/ default_SnapTurnLeft,
                /*(10)*/ default_SnapTurnRight,
                /*(11)*/ default_openMenu,
                /*(12)*/ default_Haptic,
                /*(13)*/ platformer_Move,
                /*(14)*/ platformer_Jump,
                /*(15)*/ buggy_Steering,
                /*(16)*/ buggy_Throttle,
                /*(17)*/ buggy_Brake,
                /*(18)*/ buggy_Reset,
                /*(19)*/ mixedreality_ExternalCamera
            };
            // Holds 19 entries: every action except default_Haptic, the one output action. The
            // index of each action after position 11 is one lower than in actions.
            SteamVR_Input.actionsIn = new ISteamVR_Action_In[] {
                /*(0)*/ default_InteractUI,
                /*(1)*/ default_Teleport,
                /*(2)*/ default_GrabPinch,
                /*(3)*/ default_GrabGrip,
                /*(4)*/ default_Pose,
                /*(5)*/ default_SkeletonLeftHand,
                /*(6)*/ default_SkeletonRightHand,
                /*(7)*/ default_Squeeze,
                /*(8)*/ default_HeadsetOnHead,
                /*(9)*/ default_SnapTurnLeft,
                /*(10)*/ default_SnapTurnRight,
                /*(11)*/ default_openMenu,
                /*(12)*/ platformer_Move,
                /*(13)*/ platformer_Jump,
                /*(14)*/ buggy_Steering,
                /*(15)*/ buggy_Throttle,
                /*(16)*/ buggy_Brake,
                /*(17)*/ buggy_Reset,
                /*(18)*/ mixedreality_ExternalCamera
            };
            // Output and vibration arrays each hold only default_Haptic, since it is the only
            // action created with SteamVR_Action_Vibration.
            SteamVR_Input.actionsOut = new ISteamVR_Action_Out[] {
                /*(0)*/ default_Haptic
            };
            SteamVR_Input.actionsVibration = new SteamVR_Action_Vibration[] {
                /*(0)*/ default_Haptic
            };
            // Pose actions come from two sets, default_Pose and mixedreality_ExternalCamera. Both
            // are left out of actionsNonPoseNonSkeletonIn below.
            SteamVR_Input.actionsPose = new SteamVR_Action_Pose[] {
                /*(0)*/ default_Pose,
                /*(1)*/ mixedreality_ExternalCamera
            };
            // Holds all 11 Boolean actions across the default, platformer and buggy sets, in
            // declaration order. mixedreality has no Boolean action.
            SteamVR_Input.actionsBoolean = new SteamVR_Action_Boolean[] {
                /*(0)*/ default_InteractUI,
                /*(1)*/ default_Teleport,
                /*(2)*/ default_GrabPinch,
                /*(3)*/ default_GrabGrip,
                /*(4)*/ default_HeadsetOnHead,
                /*(5)*/ default_SnapTurnLeft,
                /*(6)*/ default_SnapTurnRight,
                /*(7)*/ default_openMenu,
                /*(8)*/ platformer_Jump,
                /*(9)*/ buggy_Brake,
                /*(10)*/ buggy_Reset
            };
            SteamVR_Input.actionsSingle = new SteamVR_Action_Single[] {
                /*(0)*/ default_Squeeze,
                /*(1)*/ buggy_Throttle
            };
            SteamVR_Input.actionsVector2 = new SteamVR_Action_Vector2[] {
                /*(0)*/ platformer_Move,
                /*(1)*/ buggy_Steering
            };
            // No Vector3 actions are declared, so this array is assigned as empty rather than left
            // null.
            SteamVR_Input.actionsVector3 = new SteamVR_Action_Vector3[] {
            };
            SteamVR_Input.actionsSkeleton = new SteamVR_Action_Skeleton[] {
                /*(0)*/ default_SkeletonLeftHand,
                /*(1)*/ default_SkeletonRightHand
            };
            // Equals actionsIn with the two pose and two skeleton actions removed, which leaves 19
            // - 4 = 15 entries. Any new input action that is neither pose nor skeleton must also
            // be added here.
            SteamVR_Input.actionsNonPoseNonSkeletonIn = new ISteamVR_Action_In[] {
                /*(0)*/ default_InteractUI,
                /*(1)*/ default_Teleport,
                /*(2)*/ default_GrabPinch,
                /*(3)*/ default_GrabGrip,
                /*(4)*/ default_Squeeze,
                /*(5)*/ default_HeadsetOnHead,
                /*(6)*/ default_SnapTurnLeft,
                /*(7)*/ default_SnapTurnRight,
                /*(8)*/ default_openMenu,
                /*(9)*/ platformer_Move,
                /*(10)*/ platformer_Jump,
                /*(11)*/ buggy_Steering,
                /*(12)*/ buggy_Throttle,
                /*(13)*/ buggy_Brake,
                /*(14)*/ buggy_Reset
            };
        }
        /// <summary>
        /// Creates each action from its full path, with the concrete type as the generic argument.
        /// The type chosen here must match the field's type and the typed array the action is
        /// listed in.
        /// </summary>
        private static void PreInitActions()
        {
            // The set segment of the path ("default") must match a set path created in
            // StartPreInitActionSets.
            p_default_InteractUI = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/InteractUI");
            p_default_Teleport = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/Teleport");
            p_default_GrabPinch = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/GrabPinch");
            p_default_GrabGrip = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/GrabGrip");
            p_default_Pose = SteamVR_Action.Create<SteamVR_Action_Pose>("/actions/default/in/Pose");
            p_default_SkeletonLeftHand = SteamVR_Action.Create<SteamVR_Action_Skeleton>("/actions/default/in/SkeletonLeftHand");
            p_default_SkeletonRightHand = SteamVR_Action.Create<SteamVR_Action_Skeleton>("/actions/default/in/SkeletonRightHand");
            p_default_Squeeze = SteamVR_Action.Create<SteamVR_Action_Single>("/actions/default/in/Squeeze");
            p_default_HeadsetOnHead = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/HeadsetOnHead");
            p_default_SnapTurnLeft = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/SnapTurnLeft");
            p_default_SnapTurnRight = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/SnapTurnRight");
            p_default_openMenu = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/openMenu");
            // This is the only Create call with an "/out/" path. Every other action is an input.
            p_default_Haptic = SteamVR_Action.Create<SteamVR_Action_Vibration>("/actions/default/out/Haptic");
            p_platformer_Move = SteamVR_Action.Create<SteamVR_Action_Vector2>("/actions/platformer/in/Move");
            p_platformer_Jump = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/platformer/in/Jump");
            p_buggy_Steering = SteamVR_Action.Create<SteamVR_Action_Vector2>("/actions/buggy/in/Steering");
            p_buggy_Throttle = SteamVR_Action.Create<SteamVR_Action_Single>("/actions/buggy/in/Throttle");
            p_buggy_Brake = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/buggy/in/Brake");
            p_buggy_Reset = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/buggy/in/Reset");
            p_mixedreality_ExternalCamera = SteamVR_Action.Create<SteamVR_Action_Pose>("/actions/mixedreality/in/ExternalCamera");
        }

        /// <summary>
        /// Public entry point that runs the whole setup. The steps depend on each other's results,
        /// so their order must be kept.
        /// </summary>
        public static void PreInitialize()
        {
            // Sets come first, because SteamVR_Input.actionSets must be filled before the set
            // dictionary step reads it.
            StartPreInitActionSets();

            // Runs after the sets exist but before any action is created.
            SteamVR_Input.PreinitializeActionSetDictionaries();

            // Actions must exist before InitializeActionArrays, which reads every p_ field through
            // its getter.
            PreInitActions();
            // Publishes the actions to SteamVR_Input's typed arrays. This must finish before the
            // action dictionary step on the next call.
            InitializeActionArrays();

            // Called only once all typed action arrays on SteamVR_Input have been assigned.
            SteamVR_Input.PreinitializeActionDictionaries();

            // The last step, run after both set and action dictionaries have been prepared.
            SteamVR_Input.PreinitializeFinishActionSets();
        }
    }

    /// <summary>
    /// Typed view of the default set, forwarding to the static default_ getters.
    /// </summary>
    public class SteamVR_Input_ActionSet_default : SteamVR_ActionSet
    {
        /// <summary>
        /// Each property is virtual and returns the shared static action through its getter, so
        /// reading it repeats the GetCopy call each time.
        /// </summary>
        public virtual SteamVR_Action_Boolean InteractUI { get { return SteamVR_Actions.default_InteractUI; } }
        public virtual SteamVR_Action_Boolean Teleport { get { return SteamVR_Actions.default_Teleport; } }
        public virtual SteamVR_Action_Boolean GrabPinch { get { return SteamVR_Actions.default_GrabPinch; } }
        public virtual SteamVR_Action_Boolean GrabGrip { get { return SteamVR_Actions.default_GrabGrip; } }
        public virtual SteamVR_Action_Pose Pose { get { return SteamVR_Actions.default_Pose; } }
        public virtual SteamVR_Action_Skeleton SkeletonLeftHand { get { return SteamVR_Actions.default_SkeletonLeftHand; } }
        public virtual SteamVR_Action_Skeleton SkeletonRightHand { get { return SteamVR_Actions.default_SkeletonRightHand; } }
        public virtual SteamVR_Action_Single Squeeze { get { return SteamVR_Actions.default_Squeeze; } }
        public virtual SteamVR_Action_Boolean HeadsetOnHead { get { return SteamVR_Actions.default_HeadsetOnHead; } }
        public virtual SteamVR_Action_Boolean SnapTurnLeft { get { return SteamVR_Actions.default_SnapTurnLeft; } }
        public virtual SteamVR_Action_Boolean SnapTurnRight { get { return SteamVR_Actions.default_SnapTurnRight; } }
        public virtual SteamVR_Action_Boolean openMenu { get { return SteamVR_Actions.default_openMenu; } }
        public virtual SteamVR_Action_Vibration Haptic { get { return SteamVR_Actions.default_Haptic; } }
    }

    /// <summary>
    /// Typed view of the platformer set. Its two properties forward to the static platformer_
    /// getters.
    /// </summary>
    public class SteamVR_Input_ActionSet_platformer : SteamVR_ActionSet
    {
        public virtual SteamVR_Action_Vector2 Move { get { return SteamVR_Actions.platformer_Move; } }
        public virtual SteamVR_Action_Boolean Jump { get { return SteamVR_Actions.platformer_Jump; } }
    }

    /// <summary>
    /// Typed view of the buggy set. Its four properties forward to the static buggy_ getters, which
    /// pair Vector2 steering, Single throttle, and Boolean brake and reset.
    /// </summary>
    public class SteamVR_Input_ActionSet_buggy : SteamVR_ActionSet
    {
        public virtual SteamVR_Action_Vector2 Steering { get { return SteamVR_Actions.buggy_Steering; } }
        public virtual SteamVR_Action_Single Throttle { get { return SteamVR_Actions.buggy_Throttle; } }
        public virtual SteamVR_Action_Boolean Brake { get { return SteamVR_Actions.buggy_Brake; } }
        public virtual SteamVR_Action_Boolean Reset { get { return SteamVR_Actions.buggy_Reset; } }
    }

    /// <summary>
    /// Typed view of the mixedreality set. It has a single pose property that forwards to
    /// mixedreality_ExternalCamera.
    /// </summary>
    public class SteamVR_Input_ActionSet_mixedreality : SteamVR_ActionSet
    {
        public virtual SteamVR_Action_Pose ExternalCamera { get { return SteamVR_Actions.mixedreality_ExternalCamera; } }
    }
}
