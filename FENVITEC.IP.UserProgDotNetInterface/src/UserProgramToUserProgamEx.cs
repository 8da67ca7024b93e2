/*
 * Adapts a program that implements only IUserProgram to IUserProgramEx by forwarding each call to
 * the wrapped object. The parameter lists of SetupParameters, ResetZoneParameters and Run are the
 * same in both interfaces, so their arguments pass straight through. SetupIpProxy is the only call
 * that needs conversion: it wraps the IIntPetEx proxy in IntPetExToIntPet, because
 * IUserProgram.SetupIPProxy takes an IIntPet. TryCreate decides whether to return the object
 * itself, wrap it, or give null.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    public class UserProgramToUserProgamEx : IUserProgramEx, IUserProgramAccessor
    {
        private readonly IUserProgram _userProgram;

        /// <summary>
        /// There is no null check, so a null program fails on the first forwarded call; TryCreate
        /// never passes null.
        /// </summary>
        public UserProgramToUserProgamEx(IUserProgram userProgram)
        {
            _userProgram = userProgram;
        }

        public IUserProgram UserProgram
        {
            get { return _userProgram; }
        }

        public void SetupParameters(
            int[] inputCurveIds,
            int[] outputCurveIds,
            float[] inputParameterValues,
            string[] inputTextParamValues,
            bool[] inputLogicFlags,
            int topDepthIndex,
            int bottomDepthIndex,
            int zoneNumber,
            int totalNumberOfZones,
            int[] inputXDimension,
            int[] inputYDimension,
            int[] outputXDimension,
            int[] outputYDimension,
            int[] inputParamCurveIds)
        {
            _userProgram.SetupParameters(inputCurveIds, outputCurveIds, inputParameterValues, inputTextParamValues,
                                         inputLogicFlags, topDepthIndex, bottomDepthIndex, zoneNumber, totalNumberOfZones, 
                                         inputXDimension, inputYDimension, outputXDimension, outputYDimension, 
                                         inputParamCurveIds);
        }

        public void ResetZoneParameters(
            float[] inputParameterValues,
            string[] inputTextParamValues,
            bool[] inputLogicFlags,
            int[] inputParamCurveIds,
            int topDepthIndex,
            int bottomDepthIndex,
            int zoneNumber)
        {
            _userProgram.ResetZoneParameters(
                inputParameterValues,
                inputTextParamValues,
                inputLogicFlags,
                inputParamCurveIds,
                topDepthIndex,
                bottomDepthIndex,
                zoneNumber);
        }

        public void SetupIpProxy(IIntPetEx proxy)
        {
            _userProgram.SetupIPProxy(new IntPetExToIntPet(proxy));
        }

        public void Run()
        {
            _userProgram.Run();
        }

        /// <summary>
        /// IUserProgramEx is checked first, so an object implementing both interfaces is used
        /// directly and never wrapped. An object implementing neither, or null, gives null.
        /// </summary>
        public static IUserProgramEx TryCreate(object userProg)
        {
            if (userProg == null)
                return null;

            var userProgEx = userProg as IUserProgramEx;
            if (userProgEx != null)
                return userProgEx;

            var userProg1 = userProg as IUserProgram;
            if (userProg1 == null)
                return null;

            return new UserProgramToUserProgamEx(userProg1);
        }

        /// <summary>
        /// Returns the same wrapped program as UserProgram, for callers that reach it through
        /// IUserProgramAccessor.
        /// </summary>
        public object ActualUserProgram
        {
            get { return _userProgram; }
        }
    }
}
