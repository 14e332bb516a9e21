/*
 * Turns network actions into bits and back. Pack writes a header holding a small-code flag and the
 * type code, then lets the action write its own body. Unpack reads that header, picks an action
 * through Create, and lets it read its body. Size gives the header cost plus the action's own
 * size. Create reuses one static instance per supported type and resets it each time, so an action
 * returned by Create or Unpack is overwritten by the next call that yields the same type.
 */
namespace T3Network
{
    public class ActionFactory
    {
        public ActionFactory()
        {
        }

        /********************************
        * Action management
        ********************************/

        /// Statically allocate one action of each type
        /// They are reset and reused each time an action of that type is created
        private static ActionGeneric GenericAct = new ActionGeneric();
        private static ActionPosition PositionAct = new ActionPosition();
        private static ActionSint64 Sint64Act = new ActionSint64();
        private static ActionString NameString = new ActionString();

        public static uint Size(Action action)
        {
            uint size;
            // Codes below ACTION_RPC_CODE (0 to 3) fit the short header: a flag plus a 2-bit code
            // makes 3, while a flag plus an 8-bit code makes 3 + 6 = 9.
            if (action.Code < Action.ACTION_RPC_CODE)
                size = 3;
            else
                size = 3 + 6;
            return size + action.Size();
        }

        public static void Pack(Action action, ref BitMemStream message)
        {
            if (action.Code < Action.ACTION_RPC_CODE)
            {
                // Codes 0 to 3 fit in two bits, so the flag is written true and the code follows
                // in 2 bits; Unpack relies on the same split.
                bool isSmallCode = true;
                uint tmp = action.Code;
                message.Serial(ref isSmallCode);
                message.SerialAndLog(ref tmp, 2);
            }
            else
            {
                bool isSmallCode = false;
                byte tmp = action.Code;
                message.Serial(ref isSmallCode);
                message.Serial(ref tmp);
            }
            action.Pack(ref message);
        }


        // Read the next action from a BitMemStream
        public static Action Unpack(ref BitMemStream message)
        {
            Action act = null;
            // At least 8 bits must remain, otherwise null is returned. For example, a 10-byte
            // stream read up to bit 75 has 5 bits left and yields no action.
            if (message.Length() * 8 - message.GetPosInBit() >= 8)
            {
                byte tmp = 0;
                bool isSmallCode = false;
                message.Serial(ref isSmallCode);

                if (isSmallCode)
                {
                    uint tmp2 = 0;
                    message.Serial(ref tmp2, 2, true);
                    tmp = (byte)tmp2;
                }
                else
                    message.Serial(ref tmp);

                // Unpacked actions get INVALID_SLOT (255), since the header read here carries no
                // slot.
                act = Create(Action.INVALID_SLOT, tmp);
                if (act != null)
                    act.Unpack(ref message);
            }
            return act;
        }

        // Create a new action from the type provided
        public static Action Create(byte slot, byte code)
        {
            Action act = null;
            switch (code)
            {
                case Action.ACTION_GENERIC_CODE:
                    {
                        GenericAct.Reset();
                        act = GenericAct;
                    }
                    break;

                case Action.ACTION_POSITION_CODE:
                    {
                        PositionAct.Reset();
                        act = PositionAct;
                    }
                    break;

                case Action.ACTION_SINT64:
                    {
                        act = Sint64Act;
                        if (act != null)
                        {
                            (act as ActionSint64).Reset();
                            (act as ActionSint64).SetNbBits(code);
                        }
                    }break;

			    case Action.ACTION_NAME_STRING:
			    {
				    NameString.Reset();
				    act = NameString;
			    }break;

                // Any code without its own case, such as ACTION_PROTO_CODE 2 or ACTION_RPC_CODE 4,
                // falls back to the shared ActionSint64 and passes the code to SetNbBits.
                default:
                    {
                        act = Sint64Act;
                        if (act != null)
                        {
                            (act as ActionSint64).Reset();
                            (act as ActionSint64).SetNbBits(code);
                        }
                    }
                    break;
            }
            if (act != null)
                act.Slot = slot;
            return act;
        }
    }
}
