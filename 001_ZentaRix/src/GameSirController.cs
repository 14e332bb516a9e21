/*
 * Polls the first GameSir gamepad once per Update while GamesirSetting reports it connected, and
 * turns the raw state into C# events. Buttons are edge-detected against one bool per button; each
 * press or release is mapped through the gamepadKeyCodes table to a ButtonName and raised as
 * OnGamepadButtonDown or OnGamepadButtonUp. Both sticks are sampled every poll and raised with a
 * direction from DetectDirection. The d-pad raises events only when it leaves or returns to
 * center. Event argument objects are reused static instances, so handlers must copy any value they
 * keep.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Gamesir;
using Common;

/// <summary>
/// The singleton base builds the one instance through this public constructor when the type is
/// first used, and that also builds the button table.
/// </summary>
public class GameSirController : Singleton_Controller<GameSirController>
{
    /// <summary>
    /// Axis magnitude a stick must strictly exceed to count toward a direction; a value of exactly
    /// 0.3 counts as neither side.
    /// </summary>
    private const float joystickDirectionThreshold = 0.3f;
    /// <summary>
    /// True while the d-pad is away from center, so only a change into or out of center raises an
    /// event.
    /// </summary>
    private bool mIsJoystickButtonDown = false;
    /// <summary>
    /// Per-button pressed state from the previous poll, compared with the live state to detect
    /// press and release edges.
    /// </summary>
    private bool mIsR2Down = false;
    private bool mIsR1Down = false;
    private bool mIsL1Down = false;
    private bool mIsADown = false;
    private bool mIsBDown = false;
    private bool mIsXDown = false;
    private bool mIsYDown = false;
    private bool mIsL2Down = false;
    private bool mIsSelectDown = false;
    private bool mIsStartDown = false;
    private bool mIsThumbLDown = false;
    private bool mIsThumbRDown = false;
    public GameSirController()
    {
        // The table is indexed by the numbers passed to Button_Down and Button_Up, so its order
        // matters: 0 B, 1 X, 2 the entry with no name (which keeps the default ButtonName.A), 3 Y,
        // 4 L1, 5 R1, 6 L2, 7 R2, 8 Start, 9 Select, 10 left stick click, 11 right stick click.
        gamepadKeyCodes = new
            List<KeyCodeButtonTypePair>()
            {
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button1,buttonName=ButtonName.B},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button2,buttonName=ButtonName.X},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button0},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button3,buttonName=ButtonName.Y},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button4,buttonName=ButtonName.L1},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button5,buttonName=ButtonName.R1},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button6,buttonName=ButtonName.L2},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button7,buttonName=ButtonName.R2},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button11,buttonName=ButtonName.Start},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button10,buttonName=ButtonName.Select},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button8,buttonName=ButtonName.LeftJoystickButton},
                new KeyCodeButtonTypePair(){keyCode=KeyCode.Joystick1Button9,buttonName=ButtonName.RightJoystickButton},
            };
    }
    public void Update()
    {
        // Reading GamesirSetting.Instance creates its GameObject if none exists yet. Polling runs
        // only while its status is true, and CheckConnectStatus keeps that status in step with the
        // connection.
        if (GamesirSetting.Instance != null && GamesirSetting.Instance.GetChickStatus())
        {
            DetectSinglePlayerGamepad();
        }
    }
    private void DetectSinglePlayerGamepad()
    {
        try
        {
            // The else-if chain raises at most one button event per frame, and earlier buttons win
            // when several edges happen in the same frame.
            if (GamesirInput.GetButtonA(GamepadNumber.One) && !mIsADown)
            {
                // The flag is set before the event is raised, so if a handler throws, the button
                // still stays marked down and no repeat press is raised.
                mIsADown = true;
                // A maps to index 2, the table entry with no explicit name, so it is raised as
                // ButtonName.A through the enum default.
                Button_Down(2);
            }
            else if (!GamesirInput.GetButtonA(GamepadNumber.One) && mIsADown)
            {
                // Releases mirror presses: the stored flag is cleared and Button_Up gets the same
                // index that Button_Down got.
                mIsADown = false;
                Button_Up(2);
            }
            else if (GamesirInput.GetButtonB(GamepadNumber.One) && !mIsBDown)
            {
                mIsBDown = true;
                Button_Down(0);
            }
            else if (!GamesirInput.GetButtonB(GamepadNumber.One) && mIsBDown)
            {
                mIsBDown = false;
                Button_Up(0);
            }
            else if (GamesirInput.GetButtonX(GamepadNumber.One) && !mIsXDown)
            {
                mIsXDown = true;
                Button_Down(1);
            }
            else if (!GamesirInput.GetButtonX(GamepadNumber.One) && mIsXDown)
            {
                mIsXDown = false;
                Button_Up(1);
            }
            else if (GamesirInput.GetButtonY(GamepadNumber.One) && !mIsYDown)
            {
                mIsYDown = true;
                Button_Down(3);
            }
            else if (!GamesirInput.GetButtonY(GamepadNumber.One) && mIsYDown)
            {
                mIsYDown = false;
                Button_Up(3);
            }
            else if (GamesirInput.GetButtonL1(GamepadNumber.One) && !mIsL1Down)
            {
                mIsL1Down = true;
                Button_Down(4);
            }
            else if (!GamesirInput.GetButtonL1(GamepadNumber.One) && mIsL1Down)
            {
                mIsL1Down = false;
                Button_Up(4);
            }
            else if (GamesirInput.GetButtonR1(GamepadNumber.One) && !mIsR1Down)
            {
                mIsR1Down = true;
                   Button_Down(5);
            }
            else if (!GamesirInput.GetButtonR1(GamepadNumber.One) && mIsR1Down)
            {
                mIsR1Down = false;
                  Button_Up(5);
            }
            else if (GamesirInput.GetButtonL2(GamepadNumber.One) && !mIsL2Down)
            {
                mIsL2Down = true;
                Button_Down(6);
            }
            else if (!GamesirInput.GetButtonL2(GamepadNumber.One) && mIsL2Down)
            {
                mIsL2Down = false;
                Button_Up(6);
            }
            else if (GamesirInput.GetButtonR2(GamepadNumber.One) && !mIsR2Down)
            {
                mIsR2Down = true;
                Button_Down(7);
            }
            else if (!GamesirInput.GetButtonR2(GamepadNumber.One) && mIsR2Down)
            {
                mIsR2Down = false;
                Button_Up(7);
            }
            else if (GamesirInput.GetButtonSELECT(GamepadNumber.One) && !mIsSelectDown)
            {
                mIsSelectDown = true;
                // Select and Start use indexes 9 and 8, matching the table, where Start sits
                // before Select.
                Button_Down(9);
            }
            else if (!GamesirInput.GetButtonSELECT(GamepadNumber.One) && mIsSelectDown)
            {
                mIsSelectDown = false;
                Button_Up(9);
            }
            else if (GamesirInput.GetButtonSTART(GamepadNumber.One) && !mIsStartDown)
            {
                mIsStartDown = true;
                Button_Down(8);
            }
            else if (!GamesirInput.GetButtonSTART(GamepadNumber.One) && mIsStartDown)
            {
                mIsStartDown = false;
                Button_Up(8);
            }
            else if (GamesirInput.GetButtonTHUMBL(GamepadNumber.One) && !mIsThumbLDown)
            {
                mIsThumbLDown = true;
                Button_Down(10);
            }
            else if (!GamesirInput.GetButtonTHUMBL(GamepadNumber.One) && mIsThumbLDown)
            {
                mIsThumbLDown = false;
                Button_Up(10);
            }
            else if (GamesirInput.GetButtonTHUMBR(GamepadNumber.One) && !mIsThumbRDown)
            {
                mIsThumbRDown = true;
                Button_Down(11);
            }
            else if (!GamesirInput.GetButtonTHUMBR(GamepadNumber.One) && mIsThumbRDown)
            {
                mIsThumbRDown = false;
                Button_Up(11);
            }
            //LeftJoystick
            float leftHorizontal = GamesirInput.GetL3DX(GamepadNumber.One);
            float leftVertical = GamesirInput.GetL3DY(GamepadNumber.One);
            // Neither axis is reversed: (0.8, 0.1) gives right, and (0.2, -0.2) gives center.
            JoystickDirection leftJoystickDirection = DetectDirection(leftHorizontal, leftVertical, false, false);
            JoystickEventArgs leftJoystickEventArgs = JoystickEventArgs.Create(leftHorizontal, leftVertical, leftJoystickDirection);
            // Stick events fire on every poll, even at rest with a center direction, unlike the
            // d-pad events.
            OnLeftJoystickUpdate_Imp(leftJoystickEventArgs);
            //RightJoystick
            float rightHorizontal = GamesirInput.GetR3DZ(GamepadNumber.One);
            float rightVertical = GamesirInput.GetR3DRZ(GamepadNumber.One);
            JoystickDirection rightJoystickDirection = DetectDirection(rightHorizontal, rightVertical, false, false);
            JoystickEventArgs rightJoystickEventArgs = JoystickEventArgs.Create(rightHorizontal, rightVertical, rightJoystickDirection);
            OnRightJoystickUpdate_Imp(rightJoystickEventArgs);
            //DirectionButton
            float directionButtonHorizontal = GamesirInput.GetHATX(GamepadNumber.One);
            // The vertical hat value is negated before classification, so a raw HATY of 1 becomes
            // -1 and reads as bottom.
            float directionButtonVertical = -GamesirInput.GetHATY(GamepadNumber.One);
            JoystickDirection directionButtonDirection = DetectDirection(directionButtonHorizontal, directionButtonVertical, false, false);
            // Moving from one direction straight to another without passing center raises no new
            // event, and the release event carries center as its direction.
            if (!mIsJoystickButtonDown && directionButtonDirection != JoystickDirection.center)
            {
                mIsJoystickButtonDown = true;
                // The direction at the moment of leaving center is reported: HATX 1 with HATY -1
                // becomes (1, 1) and is sent once as topRight.
                DirectionButtonEventArgs directionButtonEventArgs = DirectionButtonEventArgs.Create(JoystickType.DirectionButton, directionButtonDirection);
                OnJoystickButtonDown_Imp(directionButtonEventArgs);
            }
            else if (mIsJoystickButtonDown && directionButtonDirection == JoystickDirection.center)
            {
                mIsJoystickButtonDown = false;
                DirectionButtonEventArgs directionButtonEventArgs = DirectionButtonEventArgs.Create(JoystickType.DirectionButton, directionButtonDirection);
                OnJoystickButtonUp_Imp(directionButtonEventArgs);
            }
        }
        catch (Exception ex)
        {
            Debug.LogWarning(ex.ToString());
        }
    }
    private void Button_Down(int index)
    {	
	    // The index must be 0 to 11, matching the twelve table entries; the returned args object
	    // is the shared cache.
	    ButtonEventArgs buttonEventArgs = ButtonEventArgs.Create(gamepadKeyCodes[index].buttonName);
        OnGamepadButtonDown_Imp(buttonEventArgs);
    }
	private void Button_Up(int index)
    {
        ButtonEventArgs buttonEventArgs = ButtonEventArgs.Create(gamepadKeyCodes[index].buttonName);
        // This raises OnGamepadButtonUp for every button, whatever the helper's name says.
        OnR2ButtonUp_Imp(buttonEventArgs);
    }
    /// <summary>
    /// Classifies a 2D axis into nine directions using the 0.3 threshold. The first matching test
    /// wins, in the order left, right, topLeft, top, topRight, bottomRight, bottom, bottomLeft.
    /// Anything else, including a value on a boundary such as (-0.5, 0.3), stays center. Positive
    /// vertical is top, and the reverse flags flip an axis before testing.
    /// </summary>
    private JoystickDirection DetectDirection(float horizontal, float vertical, bool reverseX, bool reverseY)
    {
        if (reverseX)
        {
            horizontal = -horizontal;
        }
        if (reverseY)
        {
            vertical = -vertical;
        }

        JoystickDirection jDirection = JoystickDirection.center;

        // (-0.8, 0.2) passes here as left, while (-0.8, 0.5) fails and falls through to topLeft.
        if (horizontal < -joystickDirectionThreshold && Mathf.Abs(vertical) < joystickDirectionThreshold)
        {
            jDirection = JoystickDirection.left;
        }
        else if (horizontal > joystickDirectionThreshold && Mathf.Abs(vertical) < joystickDirectionThreshold)
        {
            jDirection = JoystickDirection.right;
        }
        else if (horizontal < -joystickDirectionThreshold && vertical > joystickDirectionThreshold)
        {
            jDirection = JoystickDirection.topLeft;
        }
        else if (Mathf.Abs(horizontal) < joystickDirectionThreshold && vertical > joystickDirectionThreshold)
        {
            jDirection = JoystickDirection.top;
        }
        else if (horizontal > joystickDirectionThreshold && vertical > joystickDirectionThreshold)
        {
            jDirection = JoystickDirection.topRight;
        }
        else if (horizontal > joystickDirectionThreshold && vertical < -joystickDirectionThreshold)
        {
            jDirection = JoystickDirection.bottomRight;
        }
        else if (Mathf.Abs(horizontal) < joystickDirectionThreshold && vertical < -joystickDirectionThreshold)
        {
            jDirection = JoystickDirection.bottom;
        }
        else if (horizontal < -joystickDirectionThreshold && vertical < -joystickDirectionThreshold)
        {
            jDirection = JoystickDirection.bottomLeft;
        }

        return jDirection;
    }
    #region OnGamepadlEvent
    /// <summary>
    /// Each _Imp helper raises its event only when the event has subscribers, since invoking a null
    /// event would throw.
    /// </summary>
    private void OnLeftJoystickUpdate_Imp(JoystickEventArgs joystickEventArgs)
    {
        if(OnLeftJoystickUpdate!=null)
            OnLeftJoystickUpdate(joystickEventArgs);
    }
    private void OnRightJoystickUpdate_Imp(JoystickEventArgs joystickEventArgs)
    {
        if(OnRightJoystickUpdate!=null)
            OnRightJoystickUpdate(joystickEventArgs);
    }
    private void OnGamepadButtonDown_Imp(ButtonEventArgs buttonEventArgs)
    {
        if(OnGamepadButtonDown!=null)
            OnGamepadButtonDown(buttonEventArgs);
    }
    /// <summary>
    /// Receives the args for every button release, whichever button it was.
    /// </summary>
    private void OnR2ButtonUp_Imp(ButtonEventArgs buttonEventArgs)
    {
        if(OnGamepadButtonUp!=null)
            OnGamepadButtonUp(buttonEventArgs);
    }
    private void OnJoystickButtonDown_Imp(DirectionButtonEventArgs directionButtonEventArgs)
    {
        if(OnJoystickButtonDown!=null)
        {
            Debug.LogError(directionButtonEventArgs.joystickDirection.ToString());
            OnJoystickButtonDown(directionButtonEventArgs);
        }
    }
    private void OnJoystickButtonUp_Imp(DirectionButtonEventArgs directionButtonEventArgs)
    {
        if(OnJoystickButtonUp!=null)
        {
            OnJoystickButtonUp(directionButtonEventArgs);
        }
    }    
    #endregion
    /// <summary>
    /// Of these names, only A, B, X, Y, L1, L2, R1, R2, Select, Start, LeftJoystickButton and
    /// RightJoystickButton appear in gamepadKeyCodes, so only those reach button events.
    /// </summary>
    public enum ButtonName
    {
        A,
        B,
        X,
        Y,
        Dpad_Up,
        Dpad_Down,
        Dpad_Right,
        Dpad_Left,
        L1,
        L2,
        R1,
        R2,
        PSButton,
        LeftJoystickButton,
        RightJoystickButton,
        Touch_Pad,
        Share,
        Options,
        Any,
        Turbo,
        Clear,
        Select,
        Start,
        Home,
        Back
    }
    /// <summary>
    /// DetectDirection returns these, with center for any input that fits no sector.
    /// </summary>
    public enum JoystickDirection
    {
        center,
        left,
        topLeft,
        top,
        topRight,
        right,
        bottomRight,
        bottom,
        bottomLeft
    }
    /// <summary>
    /// Only DirectionButton is passed to DirectionButtonEventArgs.Create in this class.
    /// </summary>
    public enum JoystickType
    {
        LeftJoystick,
        RightJoystick,
        DirectionButton
    }
	
	#region GameSirEvent 
    public event Action<ButtonEventArgs> OnGamepadButtonDown;
    public class JoystickEventArgs
    {
        public float horizontal;
        public float vertical;
        public JoystickDirection joystickDirection;
        /// <summary>
        /// A single shared instance, public and static, overwritten by every Create call. Both
        /// stick events in one poll hand out the same object, so after the right-stick update it
        /// holds the right-stick values.
        /// </summary>
        public static JoystickEventArgs joystickEventArgsCache;
        public static JoystickEventArgs Create(float horizontal, float vertical, JoystickDirection joystickDirection)
        {
            if (joystickEventArgsCache == null)
            {
                joystickEventArgsCache  = new JoystickEventArgs();
                joystickEventArgsCache.horizontal = horizontal;
                joystickEventArgsCache.vertical = vertical;
	            joystickEventArgsCache.joystickDirection  = joystickDirection;
            }
            else
            {
                joystickEventArgsCache.horizontal = horizontal;
                joystickEventArgsCache.vertical = vertical;
	            joystickEventArgsCache.joystickDirection  = joystickDirection;
            }
            return joystickEventArgsCache;
        }

    }
    public class ButtonEventArgs
    {
        public ButtonName buttonName;
        /// <summary>
        /// Shared by every button event; its fields change on the next press or release.
        /// </summary>
        private static ButtonEventArgs buttonEventArgsCache;
        public static ButtonEventArgs Create(ButtonName buttonName)
        {
            if (buttonEventArgsCache == null)
            {
                buttonEventArgsCache = new ButtonEventArgs();
                buttonEventArgsCache.buttonName = buttonName;
            }
            else
            {
                buttonEventArgsCache.buttonName = buttonName;
            }
            return buttonEventArgsCache;
        }

    }
    public class DirectionButtonEventArgs
    {
        public JoystickType joystickType;
        public JoystickDirection joystickDirection;
        /// <summary>
        /// Shared between d-pad down and up events, so a handler that stores it will see later
        /// values.
        /// </summary>
        private static DirectionButtonEventArgs directionButtonEventArgsCache;
        public static DirectionButtonEventArgs Create(JoystickType joystickType,JoystickDirection joystickDirection)
        {
            if (directionButtonEventArgsCache == null)
            {
                directionButtonEventArgsCache = new DirectionButtonEventArgs();
                directionButtonEventArgsCache.joystickType = joystickType;
                directionButtonEventArgsCache.joystickDirection = joystickDirection;
            }
            else
            {
                directionButtonEventArgsCache.joystickType = joystickType;
                directionButtonEventArgsCache.joystickDirection = joystickDirection;
            }
            return directionButtonEventArgsCache;
        }
    }
    public event Action<JoystickEventArgs> OnLeftJoystickUpdate;
    public event Action<JoystickEventArgs> OnRightJoystickUpdate;
    /// <summary>
    /// Handlers attached to these events run inside the Update that detected the change.
    /// </summary>
    public event Action<ButtonEventArgs> OnGamepadButtonUp;
    public event Action<DirectionButtonEventArgs> OnJoystickButtonDown;
    public event Action<DirectionButtonEventArgs> OnJoystickButtonUp;
    #region  GetInvoation

    /// <summary>
    /// Each getter returns null when its event has no subscribers, and otherwise returns the
    /// handler array from GetInvocationList.
    /// </summary>
    public Delegate[] GetOnGamepadButtonDownDelegate()
    {
        if (OnGamepadButtonDown == null) return null;
        return OnGamepadButtonDown.GetInvocationList();
    }

    public Delegate[] GetOnRightJoystickUpdateDelegate()
    {
        if (OnRightJoystickUpdate == null) return null;
        return OnRightJoystickUpdate.GetInvocationList();
    }

    public Delegate[] GetOnLeftJoystickUpdateDelegate()
    {
        if (OnLeftJoystickUpdate == null) return null;
        return OnLeftJoystickUpdate.GetInvocationList();
    }

    public Delegate[] GetOnJoyStickButtonDownDelegate()
    {
        if (OnJoystickButtonDown == null) return null;
        return OnJoystickButtonDown.GetInvocationList();
    }

    public Delegate[] GetOnJoyStickButtonUpDelegate()
    {
        if (OnJoystickButtonUp == null) return null;
        return OnJoystickButtonUp.GetInvocationList();
    }


    public Delegate[] GetOnGamepadButtonUpDelegate()
    {
        if (OnGamepadButtonUp == null) return null;
        return OnGamepadButtonUp.GetInvocationList();
    }





    #endregion
    #endregion
    /// <summary>
    /// Pairs a Unity joystick key code with a ButtonName; the parameterless constructor allows the
    /// object-initializer form used in the table.
    /// </summary>
    public class KeyCodeButtonTypePair
    {
        public KeyCode keyCode;
        public ButtonName buttonName;
        public KeyCodeButtonTypePair()
        {

        }
        public KeyCodeButtonTypePair(KeyCode keyCode, ButtonName buttonName)
        {
            this.keyCode = keyCode;
            this.buttonName = buttonName;
        }
    }
    /// <summary>
    /// Filled once in the constructor and afterwards only read, by Button_Down and Button_Up.
    /// </summary>
    List<KeyCodeButtonTypePair> gamepadKeyCodes;

}
