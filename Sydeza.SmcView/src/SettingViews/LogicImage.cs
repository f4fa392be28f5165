using System;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.Properties;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Picture, tool tip and click order of the operators that join the functions of a custom
    /// output code.
    /// </summary>
    internal static class LogicImage
    {
        /// <summary>
        /// Click order: OR, AND, XOR, NAND as the controller's evaluation lists them, then NOR, then
        /// None, which ends the code; after None it starts again at OR.
        /// </summary>
        private static readonly Code10OutputOperation[] order =
        {
            Code10OutputOperation.OR, Code10OutputOperation.AND, Code10OutputOperation.XOR,
            Code10OutputOperation.NAND, Code10OutputOperation.NOR, Code10OutputOperation.None
        };

        /// <summary>
        /// Shows the operator as the box's background image and keeps the code in its Tag, where
        /// CustomOutputCodeControlSet reads it back.
        /// </summary>
        internal static void SetPictureBox(Code10OutputOperation code, PictureBox pb)
        {
            pb.Tag = code;
            switch (code)
            {
                case Code10OutputOperation.AND:
                    pb.BackgroundImage = Resources.LogicAnd;
                    break;
                case Code10OutputOperation.OR:
                    pb.BackgroundImage = Resources.LogicOr;
                    break;
                case Code10OutputOperation.XOR:
                    pb.BackgroundImage = Resources.LogicXor;
                    break;
                case Code10OutputOperation.NAND:
                    pb.BackgroundImage = Resources.LogicNand;
                    break;
                case Code10OutputOperation.NOR:
                    pb.BackgroundImage = Resources.LogicNor;
                    break;
                default:
                    pb.BackgroundImage = Resources.LogicNone;
                    break;
            }
        }

        /// <summary>
        /// The operator after this one in the click order; a code not in the order goes to OR.
        /// </summary>
        internal static Code10OutputOperation NextOperation(Code10OutputOperation code)
        {
            return order[(Array.IndexOf(order, code) + 1) % order.Length];
        }

        internal static string TipForCode(Code10OutputOperation code)
        {
            switch (code)
            {
                case Code10OutputOperation.AND:
                    return "AND: on when both sides are on";
                case Code10OutputOperation.OR:
                    return "OR: on when either side is on";
                case Code10OutputOperation.XOR:
                    return "XOR: on when exactly one side is on";
                case Code10OutputOperation.NAND:
                    return "NAND: off only when both sides are on";
                case Code10OutputOperation.NOR:
                    return "NOR: on only when both sides are off";
                default:
                    return "None: the code ends here (click to add a function)";
            }
        }
    }
}
