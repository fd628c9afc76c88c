/*
 * Static helpers that each pass a geometry's native handle to one native routine. Bool flags
 * become bytes 1 or 0, and for the first two helpers a nonzero native result becomes true. A null
 * geometry or null handle returns false or 0 before any native call is made.
 */
namespace ZalveTia.Data
{
    public static class BELMEVANFeatureToolkit
    {
        public static unsafe bool CancelPipelineJoint(BELMEVANGeometry geometry, bool bCancelHeadJoint, bool bCanchelTailJoint)
        {
			if(geometry != null && geometry.gscHandle != null)
			{
				return Module1.agbk(geometry.gscHandle, (byte)(bCancelHeadJoint ? 1 : 0), (byte)(bCanchelTailJoint ? 1 : 0)) != 0;
			}

			return false;
        }
        
        public static unsafe bool DecjointPipeline(BELMEVANGeometry geometry, double dDecHead, double dDecTail)
        {
			if(geometry != null && geometry.gscHandle != null)
			{
				return Module1.agbj(geometry.gscHandle, dDecHead, dDecTail) != 0;
			}

			return false;
        }

        public static unsafe int ButtjointPipeline(BELMEVANGeometry pGeometry1, BELMEVANGeometry pGeometry2, bool bLatLonCoord, bool bIgnoreZ, double dTolerance)
        {
			if(pGeometry1 != null && pGeometry1.gscHandle != null && pGeometry2 != null && pGeometry2.gscHandle != null)
			{
			    return Module1.agbi(pGeometry1.gscHandle, pGeometry2.gscHandle, 
										(byte)( bLatLonCoord	? 1 : 0	),
										(byte)( bIgnoreZ		? 1 : 0	),
										dTolerance,
										0															);
			}

			// 0 stands both for null input and for a native result of 0, so callers cannot tell
			// these apart.
			return 0;
        }
    }
}
