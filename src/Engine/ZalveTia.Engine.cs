/*
 * Wraps native engine objects in managed classes that each hold a raw native pointer plus an
 * ownership flag: a data manager, a raster dataset, a plane 3D scene, camera state and look-at
 * objects, and an icon point style. Every accessor copies the pointer, calls a BELMEVANCore
 * function, calls GC.KeepAlive, and returns a fixed default when the pointer is null. Public
 * parameterless constructors create and own their native object. Wrappers built from an existing
 * pointer only borrow it unless asked to clone. Static converter and toolkit classes translate
 * colors, strings, points, times and alignments, and validate names, directories, encodings and
 * near-zero values.
 */
namespace ZalveTia.Engine {
    using global::System.Drawing;
    using global::ZalveTia.Data;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Data;
    using global::System.Diagnostics;
    using global::System.IO;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Forms;
    using global::System.Xml.Serialization;
    
    public partial class BELMEVANDataManager : IDisposable {
        
        /// <summary>
        /// Native manager that every member reads. It is set to null by DisposeCore, and each
        /// getter and factory method checks it for null before calling into the engine.
        /// </summary>
        private protected unsafe NativeCore.GSDataManager* m_pDataManager;
        
        /// <summary>
        /// Ownership flag. It is false for wrappers built by the internal constructor, so
        /// DisposeCore will not free their pointer and Dispose() throws through DisposeManaged.
        /// </summary>
        private protected bool m_bDisposable;
        
        /// <summary>
        /// Backing delegate for PackDatasetsProgressEvent. The event accessors combine handlers
        /// into it and remove them from it, and OnPackDatasetsProgress invokes it.
        /// </summary>
        protected PackDatasetsProgressEventHandler m_PackDatasetsProgressEvent;
        
        /// <summary>
        /// Lets other wrappers in the assembly pass the manager to native calls. The setter only
        /// swaps the pointer: it neither frees the old one nor changes m_bDisposable.
        /// </summary>
        internal unsafe NativeCore.GSDataManager* gscHandle {
            get {
                return this.m_pDataManager;
            }
            set {
                this.m_pDataManager = value;
            }
        }
        
        /// <summary>
        /// Borrows an existing native manager. With m_bDisposable false, the finalizer-style path
        /// only clears the pointer, and Dispose() raises InvalidOperationException.
        /// </summary>
        internal unsafe BELMEVANDataManager(NativeCore.GSDataManager* pDataManager) {
            this.m_pDataManager = pDataManager;
            this.m_bDisposable = false;
        }
        
        /// <summary>
        /// Runs for Dispose(true). A borrowed manager is refused with a localized CannotDispose
        /// message, so a caller cannot discard a pointer this wrapper does not own. An owned one
        /// goes on to DisposeCore.
        /// </summary>
        private void DisposeManaged() {
            if ((this.m_bDisposable == false)) {
                throw new System.InvalidOperationException(ZalveTia.Data.InternationalResources.GetString(ZalveTia.Data.InternationalResources.CannotDispose));
            }
            this.DisposeCore();
        }
        
        /// <summary>
        /// Frees the native manager only when this wrapper owns it; the pointer is cleared either
        /// way.
        /// </summary>
        private unsafe void DisposeCore() {
            if ((this.m_bDisposable && (this.m_pDataManager != null))) {
                Module1.delete(this.m_pDataManager);
            }
            this.m_pDataManager = null;
        }
        
        public unsafe int DataSourceCount {
            get {
                // Reads the field once into a local, so the null check and the native call use the
                // same pointer. With no native manager the count is 0.
                NativeCore.GSDataManager* _native = this.m_pDataManager;
                if ((_native != null)) {
                    int _result = BELMEVANCore.GX_GSDataManager_GetDataSourceCount(_native);
                    // Keeps the wrapper reachable until the native call has returned, so
                    // collection cannot begin while the pointer is still in use.
                    GC.KeepAlive(this);
                    return _result;
                }
                GC.KeepAlive(this);
                return 0;
            }
        }
        
        /// <summary>
        /// Convenience overload that discards the engine status code.
        /// </summary>
        public BELMEVANDataSource CreateDataSource(BELMEVANDataSourceCnn connection) {
            int status;
            return this.CreateDataSource(connection, out status);
        }
        
        public BELMEVANDataSource OpenDataSource(BELMEVANDataSourceCnn connection) {
            int status;
            return this.OpenDataSource(connection, out status);
        }
        
        /// <summary>
        /// The new data source keeps its own copy of the connection. A null connection, or one
        /// without a native object, gives null and leaves status 0.
        /// </summary>
        public unsafe BELMEVANDataSource CreateDataSource(BELMEVANDataSourceCnn connection, out int status) {
            // The engine writes its status through &_status. When the guard below fails, status
            // stays 0 and the result is null, so callers cannot tell a missing input from success
            // by status alone.
            int _status = 0;
            NativeCore.GSDataManager* _native = this.m_pDataManager;
            NativeCore.GSDataSource* _result = null;
            // The guard covers three cases: a disposed manager, a null connection, and a
            // connection whose native object is gone.
            if (((_native != null) && (connection != null) && (connection.gscHandle != null))) {
                _result = BELMEVANCore.GX_GSDataManager_CreateDataSource(_native, connection.gscHandle, &_status);
            }
            status = _status;
            GC.KeepAlive(this);
            // Every successful call returns a new wrapper around the engine's pointer, so two
            // calls never give reference-equal objects.
            return ((_result != null) ? new BELMEVANDataSource(_result) : null);
        }
        
        /// <summary>
        /// Gives null with a nonzero status when the engine cannot open the connection.
        /// </summary>
        public unsafe BELMEVANDataSource OpenDataSource(BELMEVANDataSourceCnn connection, out int status) {
            int _status = 0;
            NativeCore.GSDataManager* _native = this.m_pDataManager;
            NativeCore.GSDataSource* _result = null;
            if (((_native != null) && (connection != null) && (connection.gscHandle != null))) {
                _result = BELMEVANCore.GX_GSDataManager_OpenDataSource(_native, connection.gscHandle, &_status);
            }
            status = _status;
            GC.KeepAlive(this);
            return ((_result != null) ? new BELMEVANDataSource(_result) : null);
        }
        
        public BELMEVANDataSource CreateDataSource(string strServer, string strPort, string strDriver, string strDataBase, string strUser, string strPassword, EnumDataSourceType type) {
            // The temporary connection is disposed as soon as the using block ends, which is right
            // after CreateDataSource returns.
            using (BELMEVANDataSourceCnn connection = BELMEVANDataManager.CreateConnection(strServer, strPort, strDriver, strDataBase, strUser, strPassword, type)) {
                return this.CreateDataSource(connection);
            }
        }
        
        public BELMEVANDataSource OpenDataSource(string strServer, string strPort, string strDriver, string strDataBase, string strUser, string strPassword, EnumDataSourceType type) {
            // Same pattern as the create overload. The connection lives only for the duration of
            // the open call.
            using (BELMEVANDataSourceCnn connection = BELMEVANDataManager.CreateConnection(strServer, strPort, strDriver, strDataBase, strUser, strPassword, type)) {
                return this.OpenDataSource(connection);
            }
        }
        
        /// <summary>
        /// Sets Type first, then passes all six strings to the native connection exactly as given,
        /// with no checks here. The caller owns the returned connection and must dispose it.
        /// </summary>
        private static unsafe BELMEVANDataSourceCnn CreateConnection(string strServer, string strPort, string strDriver, string strDataBase, string strUser, string strPassword, EnumDataSourceType type) {
            BELMEVANDataSourceCnn connection = new BELMEVANDataSourceCnn();
            connection.Type = type;
            BELMEVANCore.GX_GSDataSourceCnn_Set(connection.gscHandle, strServer, strPort, strDriver, strDataBase, strUser, strPassword);
            return connection;
        }
        
        public BELMEVANDataSource CreateSqlServerDataSource(string strServer, string strPort, string strDataBase, string strUser, string strPassword) {
            // Fixes the driver string and type. For example, CreateSqlServerDataSource("host",
            // "1433", "db", "u", "p") reaches the engine with driver "SQL Server" and type
            // SqlServer.
            return this.CreateDataSource(strServer, strPort, "SQL Server", strDataBase, strUser, strPassword, EnumDataSourceType.SqlServer);
        }
        
        public BELMEVANDataSource OpenSqlServerDataSource(string strServer, string strPort, string strDataBase, string strUser, string strPassword) {
            return this.OpenDataSource(strServer, strPort, "SQL Server", strDataBase, strUser, strPassword, EnumDataSourceType.SqlServer);
        }
        
        public BELMEVANDataSource CreateOracleDataSource(string strServer, string strPort, string strDataBase, string strUser, string strPassword) {
            // Same as the SQL Server helper, but with driver "Oracle" and type Oracle.
            return this.CreateDataSource(strServer, strPort, "Oracle", strDataBase, strUser, strPassword, EnumDataSourceType.Oracle);
        }
        
        public BELMEVANDataSource OpenOracleDataSource(string strServer, string strPort, string strDataBase, string strUser, string strPassword) {
            return this.OpenDataSource(strServer, strPort, "Oracle", strDataBase, strUser, strPassword, EnumDataSourceType.Oracle);
        }
        
        public void AddDataSource(BELMEVANDataSource dataspace) {
        }
        
        public event PackDatasetsProgressEventHandler PackDatasetsProgressEvent {
            add {
                // Delegate.Combine appends the handler. Adding one handler twice makes it run
                // twice per progress report.
                this.m_PackDatasetsProgressEvent = ((PackDatasetsProgressEventHandler)(global::System.Delegate.Combine(this.m_PackDatasetsProgressEvent, value)));
                GC.KeepAlive(this);
            }
            remove {
                // Delegate.Remove drops the last matching occurrence. Removing a handler that was
                // never added leaves the list unchanged.
                this.m_PackDatasetsProgressEvent = ((PackDatasetsProgressEventHandler)(global::System.Delegate.Remove(this.m_PackDatasetsProgressEvent, value)));
                GC.KeepAlive(this);
            }
        }
        
        internal void OnPackDatasetsProgress(PackDatasetsProgressEventArgs args) {
            // Does nothing when no handlers are attached. Otherwise the manager itself is passed
            // as sender.
            if ((this.m_PackDatasetsProgressEvent != null)) {
                this.m_PackDatasetsProgressEvent(this, args);
            }
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // The disposing path goes through DisposeManaged and throws for borrowed managers. The
            // other path frees only an owned pointer and always clears it.
            if (disposing) {
                this.DisposeManaged();
                return;
            }
            this.DisposeCore();
        }

        public void Dispose() {
            // If Dispose(true) throws for a borrowed manager, SuppressFinalize on the next line is
            // never reached.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
    
    /// <summary>
    /// Stores its raster pointer in the base dataset field, cast to GSDataset*, so the inherited
    /// members work on it. Both constructors shown here borrow and never own.
    /// </summary>
    public class BELMEVANRasterDataset : BELMEVANDataset {
        
        protected unsafe BELMEVANRasterDataset() {
            // The succeeded flag stays false only if the try body throws. In that case the finally
            // block calls base.Dispose(true) before the exception leaves the constructor.
            bool succeeded = false;
            try {
                this.m_pDataset = null;
                this.m_bDisposable = false;
                succeeded = true;
            }
            finally {
                if ((succeeded == false)) {
                    base.Dispose(true);
                }
            }
        }
        
        internal unsafe BELMEVANRasterDataset(NativeCore.GSRasterDataset* pRasterDataset) {
            bool succeeded = false;
            try {
                // Upcasts the raster pointer so the base class sees it as a general dataset.
                this.m_pDataset = ((NativeCore.GSDataset*)(pRasterDataset));
                this.m_bDisposable = false;
                succeeded = true;
            }
            finally {
                if ((succeeded == false)) {
                    base.Dispose(true);
                }
            }
        }
    }
}

namespace ZalveTia.Data {
using global::ZalveTia.Engine;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.IO;
    using global::System.Runtime.InteropServices;
    using global::System.Text.RegularExpressions;
    using global::System.Windows.Forms;
    
    /// <summary>
    /// Stateless conversions between engine values and .NET types. Most of them delegate the
    /// bit-level work to BELMEVANCore helpers.
    /// </summary>
    public static class BELMEVANConverter {

        public static global::System.Drawing.Color ToColor(uint color) {
            // Splits the packed engine color into channels with native getters. Color.FromArgb
            // takes alpha first, then red, green and blue.
            return Color.FromArgb((int)BELMEVANCore.GX_GSGetAlpha(color), (int)BELMEVANCore.GX_GSGetRed(color), (int)BELMEVANCore.GX_GSGetGreen(color), (int)BELMEVANCore.GX_GSGetBlue(color));
        }
        
        public static uint ToGSColor(global::System.Drawing.Color color) {
            // The engine constructor takes red, green and blue first and alpha last, which is a
            // different argument order from FromArgb.
            return BELMEVANCore.GX_GSCreateColorOpacity(color.R, color.G, color.B, color.A);
        }
        
        public static unsafe string ToString(NativeCore.GSString* value) {
            // A null struct pointer and a null text pointer both give "", never null. Otherwise
            // PtrToStringUni reads UTF-16 up to the first null character.
            return value == null || value->m_pText == global::System.IntPtr.Zero ? "" : global::System.Runtime.InteropServices.Marshal.PtrToStringUni(value->m_pText);
        }
        
        public static unsafe global::ZalveTia.Data.BELMEVANRect2d ToRect2d(NativeCore.GSRect2d value) {
            // Copies left, top, right and bottom in that order, with no reordering or normalizing.
            return new global::ZalveTia.Data.BELMEVANRect2d(value.left, value.top, value.right, value.bottom);
        }
        
        public static unsafe global::System.Collections.Generic.List<global::ZalveTia.Data.BELMEVANPoint3d> ToPoint3DList(NativeCore.GSPoint3d* points, int count) {
            global::System.Collections.Generic.List<global::ZalveTia.Data.BELMEVANPoint3d> result = new global::System.Collections.Generic.List<global::ZalveTia.Data.BELMEVANPoint3d>();
            // A null pointer or a count of zero or less gives an empty list. The caller must make
            // sure count entries exist: count 3 reads points[0] through points[2].
            for (int i = 0; points != null && i < count; i++) {
                result.Add(new global::ZalveTia.Data.BELMEVANPoint3d(points[i].x, points[i].y, points[i].z));
            }
            return result;
        }
        
        public static unsafe global::ZalveTia.Data.BELMEVANPoint3ds ToPoint3ds(NativeCore.GSPoint3Ds* points) {
            // Reinterprets the pointer as a vector type. A null pointer gives null, unlike
            // ToPoint3DList, which gives an empty list.
            return points == null ? null : new global::ZalveTia.Data.BELMEVANPoint3ds((NativeCore.NativePoint3dVector*)points);
        }
        
        public static unsafe global::System.DateTime ToDateTime(NativeCore.GSTime* value) {
            // Builds the time from six whole fields, so any sub-second part is lost. The DateTime
            // constructor throws ArgumentOutOfRangeException for an invalid field such as month 0.
            return new global::System.DateTime(BELMEVANCore.GX_GSTime_GetYear(value), BELMEVANCore.GX_GSTime_GetMonth(value), BELMEVANCore.GX_GSTime_GetDay(value), BELMEVANCore.GX_GSTime_GetHour(value), BELMEVANCore.GX_GSTime_GetMinute(value), BELMEVANCore.GX_GSTime_GetSecond(value));
        }
        
        public static unsafe NativeCore.GSTime* ToGSTime(NativeCore.GSTime* gsTime, global::System.DateTime value) {
            // Writes into the caller's buffer and returns the same pointer so calls can be
            // chained. Milliseconds are dropped, so 12:30:45.900 is stored as 12:30:45.
            BELMEVANCore.GX_GSTime_Set(gsTime, value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
            return gsTime;
        }
        
        public static global::ZalveTia.Data.EnumAlign ToTextAlignment(ushort gsTextAlignment) {
            global::ZalveTia.Data.EnumAlign result = global::ZalveTia.Data.EnumAlign.TopLeft;
            // Codes 0 to 8 run row by row from top to bottom, left to right within each row. For
            // example, 5 is row 1, column 2, which gives MiddleRight. Any larger code throws
            // InvalidEnumArgumentException, and the TopLeft initial value is always overwritten by
            // whichever case matches.
            switch (gsTextAlignment) {
                case 0:
                    {
                        result = global::ZalveTia.Data.EnumAlign.TopLeft;
                        break;
                    }
                case 1:
                    {
                        result = global::ZalveTia.Data.EnumAlign.TopCenter;
                        break;
                    }
                case 2:
                    {
                        result = global::ZalveTia.Data.EnumAlign.TopRight;
                        break;
                    }
                case 3:
                    {
                        result = global::ZalveTia.Data.EnumAlign.MiddleLeft;
                        break;
                    }
                case 4:
                    {
                        result = global::ZalveTia.Data.EnumAlign.MiddleCenter;
                        break;
                    }
                case 5:
                    {
                        result = global::ZalveTia.Data.EnumAlign.MiddleRight;
                        break;
                    }
                case 6:
                    {
                        result = global::ZalveTia.Data.EnumAlign.BottomLeft;
                        break;
                    }
                case 7:
                    {
                        result = global::ZalveTia.Data.EnumAlign.BottomCenter;
                        break;
                    }
                case 8:
                    {
                        result = global::ZalveTia.Data.EnumAlign.BottomRight;
                        break;
                    }
                default:
                    {
                        throw new System.ComponentModel.InvalidEnumArgumentException("gsTextAlignment", gsTextAlignment, typeof(global::ZalveTia.Data.EnumAlign));
                    }
            }
            return result;
        }
        
        public static ushort ToGSTextAlignment(global::ZalveTia.Data.EnumAlign textAlignment) {
            // There is no range check: the enum's numeric value is passed to the engine as is.
            return ((ushort)(textAlignment));
        }
        
        public static NativeCore.enumPixelFormat GetGSPoxelFormat(global::System.Drawing.Imaging.PixelFormat format) {
            // Formats the engine cannot take give Unknown.
            switch (format) {
                // GDI+ keeps 24bpp RGB pixels in blue, green, red byte order in memory, hence
                // BGR24. The 32bpp formats likewise map to byte orders that end in the padding or
                // alpha byte.
                case global::System.Drawing.Imaging.PixelFormat.Format24bppRgb: return NativeCore.enumPixelFormat.BGR24;
                case global::System.Drawing.Imaging.PixelFormat.Format32bppRgb: return NativeCore.enumPixelFormat.BGRX32;
                case global::System.Drawing.Imaging.PixelFormat.Format32bppArgb: return NativeCore.enumPixelFormat.BGRA32;
                // Includes premultiplied ARGB and every indexed or 16-bit format.
                default: return NativeCore.enumPixelFormat.Unknown;
            }
        }
    }
    
    /// <summary>
    /// Process-wide static settings. Inside ZalveTia.Data, the name Environment refers to this
    /// class rather than System.Environment.
    /// </summary>
    public static class Environment {
        
        /// <summary>
        /// Null until a caller sets AppName.
        /// </summary>
        private static string m_strAppName;
        
        /// <summary>
        /// Upper edge of the band that IsZero(double) treats as zero. Any change applies to every
        /// caller in the process.
        /// </summary>
        private static double m_maxEqualZeroPrecision = 1E-10;
        
        /// <summary>
        /// Lower edge of the same band. The setters do not check that min is less than or equal to
        /// max, and if min exceeds max, IsZero(double) is false for every value.
        /// </summary>
        private static double m_minEqualZeroPrecision = -1E-10;
        
        /// <summary>
        /// Keeps the initial tolerance so callers can restore it after changing
        /// MaxEqualZeroPrecision.
        /// </summary>
        public static readonly double DefaultMaxEqualZeroPrecision = 1E-10;
        
        public static readonly double DefaultMinEqualZeroPrecision = -1E-10;
        
        public static string AppName {
            get {
                return global::ZalveTia.Data.Environment.m_strAppName;
            }
            set {
                global::ZalveTia.Data.Environment.m_strAppName = value;
            }
        }
        
        /// <summary>
        /// Accepts any value, including a negative or NaN one.
        /// </summary>
        public static double MaxEqualZeroPrecision {
            get {
                return global::ZalveTia.Data.Environment.m_maxEqualZeroPrecision;
            }
            set {
                global::ZalveTia.Data.Environment.m_maxEqualZeroPrecision = value;
            }
        }
        
        public static double MinEqualZeroPrecision {
            get {
                return global::ZalveTia.Data.Environment.m_minEqualZeroPrecision;
            }
            set {
                global::ZalveTia.Data.Environment.m_minEqualZeroPrecision = value;
            }
        }
        
        public static ZalveTia.Data.EnumEngineType[] CurrentLoadedEngine {
            get {
                return null;
            }
        }
    }
    
    public static partial class BELMEVANToolkit {
        
        /// <summary>
        /// A valid name has 1 to 30 letters, digits or underscores and starts with a letter.
        /// </summary>
        internal static ZalveTia.Data.EnumInvalidState CheckFieldInfoOrDatasetName(string name) {
            // The checks run in a fixed order that decides which state is reported. "1a-b" gives
            // InvalidChar, not PrefixError, because the character scan runs before the
            // first-letter test, and "_abc" gives PrefixError. char.IsLetterOrDigit accepts any
            // Unicode letter, and Length counts UTF-16 units.
            if ((name == null)) {
                return ZalveTia.Data.EnumInvalidState.Null;
            }
            if ((name.Length == 0)) {
                return ZalveTia.Data.EnumInvalidState.Empty;
            }
            if ((name.Length > 30)) {
                return ZalveTia.Data.EnumInvalidState.OutOfRange;
            }
            foreach (char c in name) {
                if (!(char.IsLetterOrDigit(c) || (c == '_'))) {
                    return ZalveTia.Data.EnumInvalidState.InvalidChar;
                }
            }
            // Indexing name[0] cannot fail here because empty names were already rejected.
            if (!char.IsLetter(name[0])) {
                return ZalveTia.Data.EnumInvalidState.PrefixError;
            }
            return ZalveTia.Data.EnumInvalidState.Valid;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsValidFieldInfoOrDatasetName(string name, out string errorMessage) {
            bool result = true;
            errorMessage = null;
            // Each failing state is mapped to a resource key in the switch below, and only that
            // key is turned into localized text afterwards.
            ZalveTia.Data.EnumInvalidState state = ZalveTia.Data.BELMEVANToolkit.CheckFieldInfoOrDatasetName(name);
            switch (state) {
                case ZalveTia.Data.EnumInvalidState.Valid:
                    {
                        errorMessage = null;
                        break;
                    }
                case ZalveTia.Data.EnumInvalidState.Null:
                    {
                        errorMessage = ZalveTia.Data.InternationalResources.ArgumentIsNull;
                        break;
                    }
                case ZalveTia.Data.EnumInvalidState.Empty:
                    {
                        errorMessage = ZalveTia.Data.InternationalResources.StringIsEmpty;
                        break;
                    }
                case ZalveTia.Data.EnumInvalidState.OutOfRange:
                    {
                        errorMessage = ZalveTia.Data.InternationalResources.InvalidName_OutOfRange;
                        break;
                    }
                case ZalveTia.Data.EnumInvalidState.InvalidChar:
                    {
                        errorMessage = ZalveTia.Data.InternationalResources.InvalidName_InvalidChar;
                        break;
                    }
                case ZalveTia.Data.EnumInvalidState.PrefixError:
                    {
                        errorMessage = ZalveTia.Data.InternationalResources.InvalidName_PrefixError;
                        break;
                    }
                // Any state not listed above leaves errorMessage null and so counts as valid.
                default:
                    {
                        errorMessage = null;
                        break;
                    }
            }
            // The error message holds a resource key at this point. It is replaced by the
            // localized text only when validation failed.
            if (!string.IsNullOrEmpty(errorMessage)) {
                result = false;
                errorMessage = ZalveTia.Data.InternationalResources.GetString(errorMessage);
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool DoesArrayContainSameValue(int[] arr) {
            int record;
            int low;
            int high;
            int index;
            int arrValue;
            int arrLength = arr.Length;
            // Kept in ascending order so that every value can be looked up by binary search.
            global::System.Collections.Generic.List<int> seenValues = new global::System.Collections.Generic.List<int>();
            // Example with [5, 2, 5]. The first 5 goes into the empty list, giving [5]. For 2, the
            // search ends with low 0, giving [2, 5]. For the second 5, index 0 holds 2, so low
            // becomes 1, and index 1 matches, so the method returns true. An empty array gives
            // false.
            for (record = 0; (record < arrLength); record = (record + 1)) {
                arrValue = arr[record];
                low = 0;
                high = (seenValues.Count - 1);
                while ((low <= high)) {
                    // Integer division rounds the midpoint down.
                    index = ((high + low) 
                                / 2);
                    int listValue = seenValues[index];
                    if ((listValue == arrValue)) {
                        return true;
                    }
                    if ((listValue < arrValue)) {
                        low = (index + 1);
                    }
                    else {
                        high = (index - 1);
                    }
                }
                // When the search misses, low is the position that keeps the list sorted.
                seenValues.Insert(low, arrValue);
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsEqualsIgnoreCase(string str1, string str2) {
            // The comparison uses the current thread culture, so the result can change with the UI
            // culture, as with the Turkish dotted and dotless i. Two null strings compare equal.
            return (string.Compare(str1, str2, true, global::System.Globalization.CultureInfo.CurrentCulture) == 0);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsDirectoryExisted(string fileName, out string errorMessage) {
            string dirName = Path.GetDirectoryName(fileName);
            errorMessage = null;
            // Path.GetDirectoryName returns "" for a bare name such as "a.txt", so such names pass
            // without any disk check.
            if (((dirName.Length != 0) 
                        && !Directory.Exists(dirName))) {
                string quotationMark = "\"";
                // The message is the localized text followed by the directory in double quotes,
                // for example the text then "C:\data" wrapped in quote marks.
                errorMessage = (ZalveTia.Data.InternationalResources.GetString(ZalveTia.Data.InternationalResources.DirectoryNotFound) + (quotationMark + (dirName + quotationMark)));
                return false;
            }
            return true;
        }
        
        internal static string GetAvailableFileName(string fileName, string expectedExtension) {
            // Path.GetExtension includes the dot, so expectedExtension must include it too. With
            // ".shp", "roads.SHP" is kept as is, "roads" becomes "roads.shp", and "roads.txt"
            // becomes "roads.txt.shp".
            if ((string.Compare(Path.GetExtension(fileName), expectedExtension, true, global::System.Globalization.CultureInfo.CurrentCulture) != 0)) {
                fileName = (fileName + expectedExtension);
            }
            return fileName;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsValidEncodeType([MarshalAs(UnmanagedType.U1)] bool isVector, ZalveTia.Data.EnumEncodeType encodeType) {
            // Vector data rejects DCT, SGL and LZW. Raster data rejects the four integer types.
            // Every other value, including ones not named here, is accepted.
            if (isVector) {
                switch (encodeType) {
                    case ZalveTia.Data.EnumEncodeType.DCT:
                    case ZalveTia.Data.EnumEncodeType.SGL:
                    case ZalveTia.Data.EnumEncodeType.LZW:
                        {
                            return false;
                        }
                    default:
                        {
                            return true;
                        }
                }
            }
            else {
                switch (encodeType) {
                    case ZalveTia.Data.EnumEncodeType.Byte:
                    case ZalveTia.Data.EnumEncodeType.Int16:
                    case ZalveTia.Data.EnumEncodeType.Int24:
                    case ZalveTia.Data.EnumEncodeType.Int32:
                        {
                            return false;
                        }
                    default:
                        {
                            return true;
                        }
                }
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsZero(double value, double minPrecision, double maxPrecision) {
            // Both bounds are inclusive. A NaN value, or bounds with min above max, gives false.
            return ((minPrecision <= value) 
                        && (maxPrecision >= value));
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsZero(double value, double precision) {
            // The sign of precision is ignored. IsZero(-5E-4, -1E-3) is true, and a precision of 0
            // accepts only 0 and -0.
            double min = -global::System.Math.Abs(precision);
            double max = global::System.Math.Abs(precision);
            return ((min <= value) 
                        && (max >= value));
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsZero(double value) {
            // Uses the process-wide band. With the defaults, 1E-11 is zero and 1E-9 is not.
            double min = ZalveTia.Data.Environment.MinEqualZeroPrecision;
            double max = ZalveTia.Data.Environment.MaxEqualZeroPrecision;
            return ((min <= value) 
                        && (max >= value));
        }
    }
}

namespace ZalveTia.Globe {
    using global::ZalveTia.Data;
    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.IO;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Forms;
    using global::System.Xml.Serialization;

    /// <summary>
    /// Wraps a native plane window and its scene. The pointers belong to the engine scene manager
    /// and are released only through DestroyScene.
    /// </summary>
    public class BELMEVANPlane3DScene {

        /// <summary>
        /// Engine window that was created in the constructor. DestroyScene sets it to null, and the
        /// other members expect it to be set, so they belong between construction and DestroyScene.
        /// </summary>
        internal unsafe NativeCore.GSPlane3DWindow* m_pPlane3DWindow;

        /// <summary>
        /// Scene taken from the window once at construction. The feature and camera methods go
        /// through it.
        /// </summary>
        internal unsafe NativeCore.GSPlane3DScene* m_pPlane3DScene;

        /// <summary>
        /// Built once in the constructor. MemoryLayer returns this same instance on every call.
        /// </summary>
        internal BELMEVANMemoryLayer m_MemoryLayer;

        /// <summary>
        /// Host window handle as passed to the constructor.
        /// </summary>
        internal unsafe NativeWindowHandle* m_hWnd;

        /// <summary>
        /// Creates the engine's plane window on the control's window through the scene manager and
        /// hands the control to the engine as the sink of its events.
        /// </summary>
        internal unsafe BELMEVANPlane3DScene(BELMEVANPlane3DControl control, NativeWindowHandle* hWnd) {
            // Order matters here: the window must exist before its scene can be read, and the
            // scene must exist before its memory layer can be read.
            this.m_hWnd = hWnd;
            this.m_pPlane3DWindow = BELMEVANCore.GX_GS3DSceneManagerCreatePlane3DWindow(BELMEVANCore.GX_GS3DSceneManagerGetInstance(), hWnd, control);
            this.m_pPlane3DScene = BELMEVANCore.GX_GSPlane3DWindowGetScene(this.m_pPlane3DWindow);
            this.m_MemoryLayer = new BELMEVANMemoryLayer(BELMEVANCore.GX_GSPlane3DSceneGetMemoryLayer(this.m_pPlane3DScene), false);
        }

        public BELMEVANMemoryLayer MemoryLayer {
            get {
                return this.m_MemoryLayer;
            }
        }

        public unsafe bool Antialiasing {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // The renderer is reached through the window's scene each time, so the setting
                // lives in native state and is never cached here.
                // Any non-zero native value reads as true.
                bool antialiasing = BELMEVANCore.GX_GS3DSceneGetEhancedAntialiasing(BELMEVANCore.GX_GS3DSceneGetRenderer(((NativeCore.GS3DScene*)(BELMEVANCore.GX_GSPlane3DWindowGetScene(this.m_pPlane3DWindow))))) != 0;
                GC.KeepAlive(this);
                return antialiasing;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                // Stores 1 for true and 0 for false.
                BELMEVANCore.GX_GS3DSceneSetEhancedAntialiasing(BELMEVANCore.GX_GS3DSceneGetRenderer(((NativeCore.GS3DScene*)(BELMEVANCore.GX_GSPlane3DWindowGetScene(this.m_pPlane3DWindow)))), ((byte)((value ? 1 : 0))));
                GC.KeepAlive(this);
            }
        }

        public unsafe bool SceneAxisVisible {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // Looked up through the window's scene on each call, with nothing cached. Any
                // nonzero native value means visible.
                bool axisVisible = BELMEVANCore.GX_GSPlane3DWindowGetAxisVisible(BELMEVANCore.GX_GSPlane3DWindowGetScene(this.m_pPlane3DWindow)) != 0;
                GC.KeepAlive(this);
                return axisVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                // Stores 1 or 0.
                BELMEVANCore.GX_GSPlane3DWindowSetAxisVisible(BELMEVANCore.GX_GSPlane3DWindowGetScene(this.m_pPlane3DWindow), ((byte)((value ? 1 : 0))));
                GC.KeepAlive(this);
            }
        }

        public unsafe bool SceneGridVisible {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // Read through the scene each time. A nonzero value means the grid is shown.
                bool gridVisible = BELMEVANCore.GX_GSPlane3DWindowGetGridVisible(BELMEVANCore.GX_GSPlane3DWindowGetScene(this.m_pPlane3DWindow)) != 0;
                GC.KeepAlive(this);
                return gridVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                // Stores 1 or 0.
                BELMEVANCore.GX_GSPlane3DWindowSetGridVisible(BELMEVANCore.GX_GSPlane3DWindowGetScene(this.m_pPlane3DWindow), ((byte)((value ? 1 : 0))));
                GC.KeepAlive(this);
            }
        }

        public unsafe EnumAction3D Action {
            get {
                // The plane window is cast to the general 3D window type. The native action is
                // then cast straight to EnumAction3D, so the numbers must line up, as there is no
                // mapping.
                NativeCore.GSEAction result = BELMEVANCore.GX_GS3DWindowGetAction(((NativeCore.GS3DWindow*)(this.m_pPlane3DWindow)));
                GC.KeepAlive(this);
                return ((EnumAction3D)(result));
            }
        }

        public unsafe BELMEVANFeature AddFeature(BELMEVANFeature feature) {
            // Returns null for a null feature, a feature without a native object, or when the
            // engine returns nothing. On success the result wraps the engine's own feature
            // pointer.
            if (((feature != null) 
                        && (feature.gscHandle != null))) {
                NativeCore.GSFeature* addedFeature = BELMEVANCore.GX_GSPlane3DSceneAddFeature(this.m_pPlane3DScene, feature.gscHandle);
                if ((addedFeature != null)) {
                    GC.KeepAlive(this);
                    return new BELMEVANFeature(addedFeature, 0);
                }
            }
            return null;
        }

        public unsafe BELMEVANFeature GetFeatureByID(int nID) {
            // Looks up by engine ID. GetFeatureByCustomID below uses a separate, caller-assigned
            // ID. Each hit creates a new wrapper, so two lookups of one feature are not
            // reference-equal.
            NativeCore.GSFeature* gsFeature = BELMEVANCore.GX_GSPlane3DSceneGetFeatureByID(this.m_pPlane3DScene, nID);
            if ((gsFeature != null)) {
                GC.KeepAlive(this);
                return new BELMEVANFeature(gsFeature, 0);
            }
            return null;
        }

        public unsafe BELMEVANFeature GetFeatureByCustomID(int nID) {
            NativeCore.GSFeature* gsFeature = BELMEVANCore.GX_GSPlane3DSceneGetFeatureByCustomID(this.m_pPlane3DScene, nID);
            if ((gsFeature != null)) {
                GC.KeepAlive(this);
                return new BELMEVANFeature(gsFeature, 0);
            }
            return null;
        }

        public unsafe BELMEVANFeature GetFeatureByIndex(int nIndex) {
            // The index is passed straight to the engine without a range check, and a null result
            // gives null.
            NativeCore.GSFeature* gsFeature = BELMEVANCore.GX_GSPlane3DSceneGetFeatureByIndex(this.m_pPlane3DScene, nIndex);
            if ((gsFeature != null)) {
                GC.KeepAlive(this);
                return new BELMEVANFeature(gsFeature, 0);
            }
            return null;
        }

        public unsafe void RemoveFeature(BELMEVANFeature feature) {
            if (((feature != null) 
                        && (feature.gscHandle != null))) {
                // A null feature, or one without a native object, is ignored silently.
                BELMEVANCore.GX_GSPlane3DSceneRemoveFeature(this.m_pPlane3DScene, feature.gscHandle);
            }
            GC.KeepAlive(this);
        }

        public unsafe void RemoveFeatureByIndex(int nIndex) {
            // The index and ID removals below pass their argument to the engine unchecked.
            BELMEVANCore.GX_GSPlane3DSceneRemoveFeatureByIndex(this.m_pPlane3DScene, nIndex);
            GC.KeepAlive(this);
        }

        public unsafe void RemoveFeatureByID(int nID) {
            BELMEVANCore.GX_GSPlane3DSceneRemoveFeatureByID(this.m_pPlane3DScene, nID);
            GC.KeepAlive(this);
        }

        public unsafe void RemoveFeatureByCustomID(int nID) {
            BELMEVANCore.GX_GSPlane3DSceneRemoveFeatureByCustomID(this.m_pPlane3DScene, nID);
            GC.KeepAlive(this);
        }

        public unsafe void RemoveAllFeature() {
            BELMEVANCore.GX_GSPlane3DSceneRemoveAllFeatures(this.m_pPlane3DScene);
            GC.KeepAlive(this);
        }

        public unsafe void Zoom(double dZoomRadio) {
            // Fetches the camera controller from the scene on each call. The other camera methods
            // below do the same.
            BELMEVANCore.GX_GSPlane3DSceneZoom(BELMEVANCore.GX_GSPlane3DSceneGetCameraController(this.m_pPlane3DScene), dZoomRadio);
            GC.KeepAlive(this);
        }

        public unsafe void Trsanlate(double x, double y, double z) {
            BELMEVANCore.GX_GSPlane3DSceneTranslate(BELMEVANCore.GX_GSPlane3DSceneGetCameraController(this.m_pPlane3DScene), x, y, z);
            GC.KeepAlive(this);
        }

        public unsafe void Rotate(double dAngleX, double dAngleY, double dAngleZ) {
            BELMEVANCore.GX_GSPlane3DSceneRotate(BELMEVANCore.GX_GSPlane3DSceneGetCameraController(this.m_pPlane3DScene), dAngleX, dAngleY, dAngleZ);
            GC.KeepAlive(this);
        }

        public unsafe void SetCameraPos(BELMEVANPoint3d pntPos) {
            // Sends the three coordinates as separate doubles.
            BELMEVANCore.GX_GSPlane3DSceneSetCameraPosition(BELMEVANCore.GX_GSPlane3DSceneGetCameraController(this.m_pPlane3DScene), pntPos.X, pntPos.Y, pntPos.Z);
            GC.KeepAlive(this);
        }

        public unsafe void SetCameraPos(double x, double y, double z) {
            BELMEVANCore.GX_GSPlane3DSceneSetCameraPosition(BELMEVANCore.GX_GSPlane3DSceneGetCameraController(this.m_pPlane3DScene), x, y, z);
            GC.KeepAlive(this);
        }

        public unsafe void SetCameraState(BELMEVANPoint3d pntPos, BELMEVANPoint3d pntRot) {
            // Sends the position first, then the rotation, as six doubles.
            BELMEVANCore.GX_GSPlane3DSceneSetCameraState(BELMEVANCore.GX_GSPlane3DSceneGetCameraController(this.m_pPlane3DScene), pntPos.X, pntPos.Y, pntPos.Z, pntRot.X, pntRot.Y, pntRot.Z);
            GC.KeepAlive(this);
        }

        public BELMEVANFeature HitTest(int x, int y, [MarshalAs(UnmanagedType.U1)] bool bHighPrecision, [MarshalAs(UnmanagedType.U1)] bool bIgnoreLayerSelectable) {
            return null;
        }

        public global::System.Drawing.Point SceneToScreen(BELMEVANPoint3d pnt) {
            Point result = new System.Drawing.Point(0, 0);
            GC.KeepAlive(this);
            return result;
        }

        public BELMEVANPoint3d ScreenToScene(int x, int y) {
            ZalveTia.Data.BELMEVANPoint3d result = new ZalveTia.Data.BELMEVANPoint3d(0, 0, 0);
            GC.KeepAlive(this);
            return result;
        }

        internal unsafe NativeCore.GSPlane3DWindow* GetGSPlane3DWindow() {
            // Returns the raw pointer, which is null once DestroyScene has run.
            return this.m_pPlane3DWindow;
        }
        
        internal unsafe NativeCore.GSPlane3DScene* GetGSPlane3DScene() {
            return this.m_pPlane3DScene;
        }
        
        internal unsafe void DestroyScene() {
            // Frees the window through the scene manager singleton, casting it to the general 3D
            // window type. Both pointers are then cleared because the scene was obtained from that
            // window.
            BELMEVANCore.GX_GS3DSceneManagerFree(BELMEVANCore.GX_GS3DSceneManagerGetInstance(), ((NativeCore.GS3DWindow*)(this.m_pPlane3DWindow)));
            this.m_pPlane3DWindow = null;
            this.m_pPlane3DScene = null;
        }
    }
    
    public partial class BELMEVANCameraState : IDisposable {

        /// <summary>
        /// Native camera state that this wrapper uses. It is null after disposal.
        /// </summary>
        private protected unsafe NativeCore.GSCameraState* m_pGSCameraState;

        /// <summary>
        /// True when this wrapper created or cloned the native state and must free it.
        /// </summary>
        private protected bool m_bDisposable;

        internal unsafe NativeCore.GSCameraState* gscHandle {
            get {
                return this.m_pGSCameraState;
            }
        }

        /// <summary>
        /// Creates a new native camera state, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANCameraState() {
            this.m_pGSCameraState = BELMEVANCore.GX_GSCreateCameraState();
            this.m_bDisposable = true;
        }

        /// <summary>
        /// A nonzero bCloned makes an owned copy of the camera state; zero borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANCameraState(NativeCore.GSCameraState* pCameraState, byte bCloned) {
            if ((bCloned != 0)) {
                // With a clone, disposing this wrapper frees only the copy, and the source pointer
                // stays with its owner.
                this.m_pGSCameraState = BELMEVANCore.GX_GSCameraStateClone(pCameraState);
                this.m_bDisposable = true;
            }
            else {
                this.m_pGSCameraState = pCameraState;
                this.m_bDisposable = false;
            }
        }

        private unsafe void DisposeM3DCameraState() {
            // Frees only an owned state but always clears the pointer, so a second call does
            // nothing.
            if ((this.m_bDisposable && (this.m_pGSCameraState != null))) {
                Module1.delete(this.m_pGSCameraState);
            }
            this.m_pGSCameraState = null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Only the disposing path releases anything.
            if (disposing) {
                this.DisposeM3DCameraState();
                return;
            }
        }

        public void Dispose() {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
    
    public partial class BELMEVANCameraLookAt : IDisposable {

        /// <summary>
        /// Native look-at object that the three setters write to.
        /// </summary>
        private protected unsafe NativeCore.GSCameraLookAt* m_pGSCameraLookAt;

        /// <summary>
        /// Held as a byte here, unlike the bool used by the other wrappers. Any nonzero value means
        /// this wrapper frees the pointer.
        /// </summary>
        private protected byte m_bDisposable;

        internal unsafe NativeCore.GSCameraLookAt* gscHandle {
            get {
                return this.m_pGSCameraLookAt;
            }
        }

        private unsafe void DisposeM3DCameraLookAt() {
            // Frees only when owned and always clears the pointer, so repeated disposal is
            // harmless.
            if (((this.m_bDisposable != 0) && (this.m_pGSCameraLookAt != null))) {
                Module1.delete(this.m_pGSCameraLookAt);
            }
            this.m_pGSCameraLookAt = null;
        }

        /// <summary>
        /// Write-only. The value is dropped silently once the native object is gone.
        /// </summary>
        public unsafe BELMEVANPoint3d Position {
            set {
                if ((this.m_pGSCameraLookAt != null)) {
                    BELMEVANCore.GX_GSCameraLookAtSetPosition(this.m_pGSCameraLookAt, value.X, value.Y, value.Z);
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Same null handling as Position. The three components go to the native direction.
        /// </summary>
        public unsafe BELMEVANPoint3d Direction {
            set {
                if ((this.m_pGSCameraLookAt != null)) {
                    BELMEVANCore.GX_GSCameraLookAtSetDirection(this.m_pGSCameraLookAt, value.X, value.Y, value.Z);
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Same pattern as Position, writing the up vector.
        /// </summary>
        public unsafe BELMEVANPoint3d UpDir {
            set {
                if ((this.m_pGSCameraLookAt != null)) {
                    BELMEVANCore.GX_GSCameraLookAtSetUpDirection(this.m_pGSCameraLookAt, value.X, value.Y, value.Z);
                }
                GC.KeepAlive(this);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.DisposeM3DCameraLookAt();
                return;
            }
        }

        public void Dispose() {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}

namespace ZalveTia.Data {
using global::ZalveTia.Engine;
    using global::ZalveTia.Globe;
    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.Drawing.Design;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Forms;
    
    /// <summary>
    /// Icon-based 3D point style. Every property reads from or writes to the native style and falls
    /// back to a default when the pointer is null.
    /// </summary>
    public class BELMEVANIconPointStyle3D : BELMEVANPointStyle3D {
        
        /// <summary>
        /// Creates a new native icon point style, which this wrapper owns.
        /// </summary>
        public unsafe BELMEVANIconPointStyle3D() {
            // The created icon style is stored as the base GSStyle* so that inherited members can
            // use it.
            this.m_pStyle = ((NativeCore.GSStyle*)(BELMEVANCore.GX_GSCreateIconPointStyle3D()));
            this.m_bDisposable = true;
        }
        
        public unsafe BELMEVANIconPointStyle3D(BELMEVANIconPointStyle3D style3D) {
            bool succeeded = false;
            try {
                // A null style3D throws here. Because succeeded stays false, the finally block
                // calls base.Dispose(true) before the exception leaves.
                NativeCore.GSStyle* style = style3D.m_pStyle;
                this.m_pStyle = BELMEVANCore.GX_GSCreateIconPointStyle3DFromStyle(style);
                this.m_bDisposable = true;
                succeeded = true;
            }
            finally {
                if ((succeeded == false)) {
                    base.Dispose(true);
                }
            }
        }

        internal unsafe BELMEVANIconPointStyle3D(NativeCore.GSIconPointStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned) {
            bool succeeded = false;
            try {
                // Cloning builds a new native style that this wrapper frees later. Without
                // cloning, the caller's pointer is only borrowed.
                if (bCloned) {
                    this.m_pStyle = BELMEVANCore.GX_GSCreateIconPointStyle3DFromStyle(((NativeCore.GSStyle*)(pStyle)));
                    this.m_bDisposable = true;
                    succeeded = true;
                }
                else {
                    this.m_pStyle = ((NativeCore.GSStyle*)(pStyle));
                    this.m_bDisposable = false;
                    succeeded = true;
                }
            }
            finally {
                if ((succeeded == false)) {
                    base.Dispose(true);
                }
            }
        }
        
        public unsafe global::System.Drawing.Color IconColor {
            get {
                NativeCore.GSStyle* _native = this.m_pStyle;
                if ((_native != null)) {
                    // Converts the engine's packed color with BELMEVANConverter.ToColor.
                    Color _result = BELMEVANConverter.ToColor(BELMEVANCore.GX_GSIconPointStyle3D_GetIconColor(((NativeCore.GSIconPointStyle3D*)(_native))));
                    GC.KeepAlive(this);
                    return _result;
                }
                // White is the fallback when there is no native style.
                Color defaultColor = System.Drawing.Color.White;
                GC.KeepAlive(this);
                return defaultColor;
            }
        }
        
        public unsafe double IconScale {
            get {
                NativeCore.GSStyle* _native = this.m_pStyle;
                if ((_native != null)) {
                    double _result = BELMEVANCore.GX_GSIconPointStyle3D_GetIconScale(((NativeCore.GSIconPointStyle3D*)(_native)));
                    GC.KeepAlive(this);
                    return _result;
                }
                GC.KeepAlive(this);
                // The fallback scale is 1.
                return 1;
            }
            set {
                NativeCore.GSStyle* _native = this.m_pStyle;
                if ((_native != null)) {
                    // The value is narrowed to float, so 0.1 is stored as the nearest float and
                    // anything beyond the float range becomes infinity.
                    BELMEVANCore.GX_GSIconPointStyle3D_SetIconScale(((NativeCore.GSIconPointStyle3D*)(_native)), ((float)(value)));
                }
                GC.KeepAlive(this);
            }
        }
        
        public unsafe string IconPath {
            get {
                NativeCore.GSStyle* _native = this.m_pStyle;
                if ((_native != null)) {
                    // A null native string or null text also gives "", through
                    // BELMEVANConverter.ToString.
                    string _result = BELMEVANConverter.ToString(BELMEVANCore.GX_GSIconPointStyle3D_GetIconPath(((NativeCore.GSIconPointStyle3D*)(_native))));
                    GC.KeepAlive(this);
                    return _result;
                }
                GC.KeepAlive(this);
                return "";
            }
        }
        
        public unsafe bool FixedSize {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                NativeCore.GSStyle* _native = this.m_pStyle;
                if ((_native != null)) {
                    // Any nonzero native value reads as true, and the getter gives false without a
                    // native style.
                    bool _result = (0 != BELMEVANCore.GX_GSIconPointStyle3D_GetFixedSize(((NativeCore.GSIconPointStyle3D*)(_native))));
                    GC.KeepAlive(this);
                    return _result;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                NativeCore.GSStyle* _native = this.m_pStyle;
                if ((_native != null)) {
                    // Stores 1 or 0. The value is ignored when there is no native style.
                    BELMEVANCore.GX_GSIconPointStyle3D_SetFixedSize(((NativeCore.GSIconPointStyle3D*)(_native)), ((byte)((value ? 1 : 0))));
                }
                GC.KeepAlive(this);
            }
        }
        
        public unsafe bool IconAvoidance {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                NativeCore.GSStyle* _native = this.m_pStyle;
                if ((_native != null)) {
                    // Nonzero means avoidance is on. The default is false without a native style.
                    bool _result = (0 != BELMEVANCore.GX_GSIconPointStyle3D_GetIconAvoidance(((NativeCore.GSIconPointStyle3D*)(_native))));
                    GC.KeepAlive(this);
                    return _result;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                NativeCore.GSStyle* _native = this.m_pStyle;
                if ((_native != null)) {
                    BELMEVANCore.GX_GSIconPointStyle3D_SetIconAvoidance(((NativeCore.GSIconPointStyle3D*)(_native)), ((byte)((value ? 1 : 0))));
                }
                GC.KeepAlive(this);
            }
        }
        
        public override BELMEVANStyle Clone() {
            // Goes through the copy constructor, so the clone owns a separate native style and
            // changing it leaves this one untouched.
            return new BELMEVANIconPointStyle3D(this);
        }
    }
}
