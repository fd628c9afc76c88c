internal partial class Module1 {

	/// <summary>
	/// Wraps the native progress ratio and message into SteppedEventArgs and raises the
	/// high-picture output stepped event, so handlers can see progress and request cancellation.
	/// </summary>
	internal static unsafe void BELMEVANOutputHighPicSteppedCallBack(long pEventWnd, double dProgressRadio, NativeCore.GSString* strMsg) {
		ZalveTia.Globe.SteppedEventArgs args = new ZalveTia.Globe.SteppedEventArgs(dProgressRadio, ZalveTia.Data.BELMEVANConverter.ToString(strMsg));
		ZalveTia.Globe.BELMEVANGlobe.OnOutputHighPicStepped(args);
		// A handler's Cancel request is acted on only by passing the native event window to ahkz.
		if (args.Cancel) {
			ahkz(pEventWnd);
		}
	}

	/// <summary>
	/// Builds the same event arguments, but any Cancel a handler sets is never checked here.
	/// </summary>
	internal static unsafe void BELMEVANCalcElevationFromSceneCallBack(long pEventWnd, double dProgressRadio, NativeCore.GSString* strMsg) {
		ZalveTia.Globe.SteppedEventArgs args = new ZalveTia.Globe.SteppedEventArgs(dProgressRadio, ZalveTia.Data.BELMEVANConverter.ToString(strMsg));
		ZalveTia.Globe.BELMEVANGlobe.CalcElevationFromSceneInfo(args);
	}
}
