//Test class for the development of the PC compilation.
namespace Sydeza.SmcView
{
    /// <summary>
    /// Converts movement settings between two packet layouts: MovementPacketStruct keeps every
    /// value in one byte, and CascadeMovementPacketStruct keeps speeds and distances as ushort.
    /// testCasToMove scales the cascade values down and testMoveToCas scales them back up, using
    /// the same factors of 10, 20, 50 and 5 in opposite directions.
    /// </summary>
    class MovementTest
    {
        /// <summary>
        /// Byte-sized packet; the constructor seeds it, testCasToMove overwrites it and
        /// testMoveToCas reads it.
        /// </summary>
        public MovementPacketStruct glMoveSetupVar = new MovementPacketStruct();
        /// <summary>
        /// Ushort-based packet; the constructor seeds it, testMoveToCas overwrites it and
        /// testCasToMove reads it. Neither conversion touches CurrentHighLim, CrashLim or
        /// LoopDelay, so those keep their seeded values.
        /// </summary>
        public CascadeMovementPacketStruct glCascadeMoveSetupVar = new CascadeMovementPacketStruct();

        /// <summary>
        /// The seeded cascade values fit the byte packet after scaling. For example, testCasToMove
        /// turns OpenTime 30 into 3, OpenSpeed 1000 into 20, OpenAccel into 1000/100 = 10,
        /// OpenDecel into 500/20 = 25 and CloseSpeed 1500 into 30.
        /// </summary>
        public MovementTest()
        {
            glCascadeMoveSetupVar.OpenSpeed = 1000;
            glCascadeMoveSetupVar.OpenAccelDist = 100;
            glCascadeMoveSetupVar.OpenDecelDist = 500;
            glCascadeMoveSetupVar.CreepDistOpen = 50;
            glCascadeMoveSetupVar.CloseSpeed = 1500;
            glCascadeMoveSetupVar.CloseAccelDist = 100;
            glCascadeMoveSetupVar.CloseDecelDist = 500;
            glCascadeMoveSetupVar.CreepDistClose = 50;
            glCascadeMoveSetupVar.OpenTime = 30;
            glCascadeMoveSetupVar.CurrentHighLim = 500;
            glCascadeMoveSetupVar.CurrentOpenSoftLim = 100;
            glCascadeMoveSetupVar.CurrentCloseSoftLim = 100;
            glCascadeMoveSetupVar.CrashLim = 1;
            glCascadeMoveSetupVar.LoopDelay = 2;
            glCascadeMoveSetupVar.PercentageOpen = 3;
            glCascadeMoveSetupVar.LearnForce = 4;    

            glMoveSetupVar.CloseAccel = 10;
            glMoveSetupVar.CloseDecel = 10;
            glMoveSetupVar.CloseForce = 10;
            glMoveSetupVar.CloseSpeed = 50 ;
            glMoveSetupVar.CreepDistClose = 10 ;
            glMoveSetupVar.CreepDistOpen = 10 ;
            glMoveSetupVar.LearnForce = 10 ;
            glMoveSetupVar.OpenAccel = 10 ;
            glMoveSetupVar.OpenDecel = 10 ;
            glMoveSetupVar.OpenForce = 10;
            glMoveSetupVar.OpenSpeed = 50;
            glMoveSetupVar.OpenTime =  3;
            glMoveSetupVar.PercentageOpen = 30;
        }

        /// <summary>
        /// Integer division drops remainders before each byte cast, so OpenSpeed 1020 and 1000 both
        /// become 20. An OpenAccelDist or CloseAccelDist of zero throws DivideByZeroException.
        /// </summary>
        public void testCasToMove()
        {
            glMoveSetupVar.OpenTime = (byte)(glCascadeMoveSetupVar.OpenTime / 10);
            // Acceleration is derived as speed over acceleration distance rather than copied: 1000
            // / 100 gives 10.
            glMoveSetupVar.OpenAccel = (byte)(glCascadeMoveSetupVar.OpenSpeed / glCascadeMoveSetupVar.OpenAccelDist);
            glMoveSetupVar.OpenDecel = (byte)(glCascadeMoveSetupVar.OpenDecelDist / 20);
            // The ushort soft limit is narrowed to a byte. In an unchecked context 100 stays 100
            // and 300 becomes 44.
            glMoveSetupVar.OpenForce = (byte)glCascadeMoveSetupVar.CurrentOpenSoftLim;
            glMoveSetupVar.OpenSpeed = (byte)(glCascadeMoveSetupVar.OpenSpeed / 50);
            glMoveSetupVar.CreepDistOpen = (byte)(glCascadeMoveSetupVar.CreepDistOpen / 5);
            glMoveSetupVar.CloseAccel = (byte)(glCascadeMoveSetupVar.CloseSpeed / glCascadeMoveSetupVar.CloseAccelDist);
            glMoveSetupVar.CloseDecel = (byte)(glCascadeMoveSetupVar.CloseDecelDist / 20);
            glMoveSetupVar.CloseForce = (byte)glCascadeMoveSetupVar.CurrentCloseSoftLim;
            glMoveSetupVar.CloseSpeed = (byte)(glCascadeMoveSetupVar.CloseSpeed / 50);
            glMoveSetupVar.CreepDistClose = (byte)(glCascadeMoveSetupVar.CreepDistClose / 5);
            glMoveSetupVar.LearnForce = glCascadeMoveSetupVar.LearnForce;
            glMoveSetupVar.PercentageOpen = glCascadeMoveSetupVar.PercentageOpen;
        }
        /// <summary>
        /// Inverts testCasToMove. A round trip keeps only multiples of each factor, so cascade
        /// OpenSpeed 1020 returns as 1000.
        /// </summary>
        public void testMoveToCas()
        {
            glCascadeMoveSetupVar.OpenSpeed = (ushort)(glMoveSetupVar.OpenSpeed * 50);
            // This reads the cascade OpenSpeed just written above, so it must stay after that
            // line. Byte OpenSpeed 20 and OpenAccel 10 give 1000 / 10 = 100, and OpenAccel 0
            // throws DivideByZeroException.
            glCascadeMoveSetupVar.OpenAccelDist = (ushort)(glCascadeMoveSetupVar.OpenSpeed / glMoveSetupVar.OpenAccel);
            glCascadeMoveSetupVar.OpenDecelDist = (ushort)(glMoveSetupVar.OpenDecel * 20);
            glCascadeMoveSetupVar.CreepDistOpen = (ushort)(glMoveSetupVar.CreepDistOpen * 5);
            glCascadeMoveSetupVar.CloseSpeed = (ushort)(glMoveSetupVar.CloseSpeed * 50);
            glCascadeMoveSetupVar.CloseAccelDist = (ushort)(glCascadeMoveSetupVar.CloseSpeed / glMoveSetupVar.CloseAccel);
            glCascadeMoveSetupVar.CloseDecelDist = (ushort)(glMoveSetupVar.CloseDecel * 20);
            glCascadeMoveSetupVar.CreepDistClose = (ushort)(glMoveSetupVar.CreepDistClose * 5);
            // The result is cast back to a byte, so only OpenTime up to 25 survives. In an
            // unchecked context 26 * 10 = 260 becomes 4.
            glCascadeMoveSetupVar.OpenTime = (byte)(glMoveSetupVar.OpenTime * 10);
            glCascadeMoveSetupVar.CurrentOpenSoftLim = glMoveSetupVar.OpenForce;
            glCascadeMoveSetupVar.CurrentCloseSoftLim = glMoveSetupVar.CloseForce;
            glCascadeMoveSetupVar.LearnForce = glMoveSetupVar.LearnForce;
            glCascadeMoveSetupVar.PercentageOpen = glMoveSetupVar.PercentageOpen;
        }
    }

    internal class CascadeMovementPacketStruct
    {
        public ushort OpenSpeed;
        public ushort OpenAccelDist;
        public ushort OpenDecelDist;
        public ushort CreepDistOpen;
        public ushort CloseSpeed;
        public ushort CloseAccelDist;
        public ushort CloseDecelDist;
        public ushort CreepDistClose;
        public byte OpenTime;
        public ushort CurrentHighLim;
        public ushort CurrentOpenSoftLim;
        public ushort CurrentCloseSoftLim;
        public byte CrashLim;
        public byte LoopDelay;
        public byte PercentageOpen;
        public byte LearnForce;
    }

    internal class MovementPacketStruct
    {
        public byte CloseAccel;
        public byte CloseDecel;
        public byte CloseForce;
        public byte CloseSpeed;
        public byte CreepDistClose;
        public byte CreepDistOpen;
        public byte LearnForce;
        public byte OpenAccel;
        public byte OpenDecel;
        public byte OpenForce;
        public byte OpenSpeed;
        public byte OpenTime;
        public byte PercentageOpen;
    }
}
