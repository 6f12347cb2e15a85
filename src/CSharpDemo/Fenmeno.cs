using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace CSharpDemo
{
    /// <summary>
    /// Fenmeno 32-bit x86 library for Braille translation
    /// </summary>
    class Fenmeno32
    {
        /// <summary>
        /// The 32-bit library entry filename
        /// </summary>
        const string LIB_PATH = "brltrn.dll";

        #region DLL37 entry points

        /// <summary>
        ///  Creates a translation engine.
        ///  A call to this function returns a handle to a translation engine when the function succeeds.
        /// </summary>
        /// <param name="lpTranslationTable">Filename (may include path) of a translation table.  Braille translation tables are files with the extension .btb (e.g. en-ueb-g1.btb).  This value must not be NULL.</param>
        /// <param name="lpScanningTable">Filename (may include path) of a scanning table.  Scanning tables are files with the extension .sct (e.g en-ueb-mathtext.sct).  This parameter may be NULL, in which case no scanning table is loaded.</param>
        /// <param name="lpHandleRet">If the function succeeds, this points to a variable that receives a handle to a braille translation engine.</param>
        /// <param name="lpLicenseFile">Filename (may include path) of a license file for the brltrn dll.  This may be NULL if the license file DATA.LIS is in the same directory as brltrn.dll.</param>
        /// <param name="lpChiTab">Filename (may include path) of the chinese language constraints table.  This may be NULL if the file CHITAB.TXT is in the same directory as brltrn.dll.</param>
        /// <return></return>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_CreateA")]
        public static extern UInt16 BRLTRN_CreateA(
               [MarshalAs(UnmanagedType.LPStr)]string lpTranslationTable,
               [MarshalAs(UnmanagedType.LPStr)]string lpScanningTable,
               ref IntPtr lpHandleRet,
               [MarshalAs(UnmanagedType.LPStr)]string lpLicenseFile,
               [MarshalAs(UnmanagedType.LPStr)]string lpChiTab
            );

        /// <summary>
        ///  Creates a translation engine.
        ///  A call to this function returns a handle to a translation engine when the function succeeds.
        /// </summary>
        /// <param name="lpTranslationTable">Filename (may include path) of a translation table.  Braille translation tables are files with the extension .btb (e.g. en-ueb-g1.btb).  This value must not be NULL.</param>
        /// <param name="lpScanningTable">Filename (may include path) of a scanning table.  Scanning tables are files with the extension .sct (e.g en-ueb-mathtext.sct).  This parameter may be NULL, in which case no scanning table is loaded.</param>
        /// <param name="lpHandleRet">If the function succeeds, this points to a variable that receives a handle to a braille translation engine.</param>
        /// <param name="lpLicenseFile">Filename (may include path) of a license file for the brltrn dll.  This may be NULL if the license file DATA.LIS is in the same directory as brltrn.dll.</param>
        /// <param name="lpChiTab">Filename (may include path) of the chinese language constraints table.  This may be NULL if the file CHITAB.TXT is in the same directory as brltrn.dll.</param>
        /// <return></return>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_CreateW")]
        public static extern UInt16 BRLTRN_CreateW(
               [MarshalAs(UnmanagedType.LPWStr)]string lpTranslationTable,
               [MarshalAs(UnmanagedType.LPWStr)]string lpScanningTable,
               ref IntPtr lpHandleRet,
               [MarshalAs(UnmanagedType.LPWStr)]string lpLicenseFile,
               [MarshalAs(UnmanagedType.LPWStr)]string lpChiTab
            );

        /// <summary>
        ///  Translates a string to braille.  This function translates the supplied string to braille, and writes up to wOutputSize bytes out to lpOutput.
        ///  The output buffer will be terminated with a 0. 
        ///  
        ///  This function can also be used to move the translation engine from one locale to another locale. 
        ///  The current locale will be reset to the default one if LOCALE(Default) occurs at the beginning of the input string, 
        ///  and temporarily reset to another one if LOCALE(ident) occurs at the point in the input string at which you wish to change locale.  
        ///  LOCALE(ident) should be followed by a space to delimit the marker. In such a case, the specified table ident must be currently loaded. 
        ///  
        ///  This function returns BRLTRN_ERROR_TRANSLATION_FAILED if there wasn't enough room in the output buffer to finish translation.
        ///  You should find out how big the output buffer needs to be by calling BRLTRN_TranslationResults().
        ///  However, even if the function fails, the buffer will be correct out to wOutputSize.
        /// </summary>
        /// <param name="hEngine">A handle to a translation engine</param>
        /// <param name="lpInput">Zero terminated UNICODE text to be translated into UTF-8 braille.</param>
        /// <param name="lpOutput">Pointer to a buffer, allocated by the caller, that will be the receive buffer for the translation to ascii braille.</param>
        /// <param name="wOutputSize">The size (in bytes) of the output buffer.</param>
        /// <param name="wInputCursorPos">Input cursor position (zero based, in characters of input). Ignored if no court character translations are active.</param>
        /// <param name="pwOutputCursorPos">The number of chars written to the buffer without the 0 terminator.  The new state array allows reversals back to the beginning of translation, in the case of dynamic court characters.  This is used only with UTF-8 output.</param>
        /// <return>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</return>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_TranslateString")]
        public static extern UInt16 BRLTRN_TranslateStringW(
               IntPtr hEngine,
               [MarshalAs(UnmanagedType.LPWStr)]string lpInput,
               char[] lpOutput,
               UInt16 wOutputSize,
               UInt16 wInputCursorPos,
               ref UInt16 pwOutputCursorPos
            );

        /// <summary>
        ///  Translates a string to braille.  This function translates the supplied string to braille, and writes up to wOutputSize bytes out to lpOutput.
        ///  The output buffer will be terminated with a 0. 
        ///  
        ///  This function can also be used to move the translation engine from one locale to another locale. 
        ///  The current locale will be reset to the default one if LOCALE(Default) occurs at the beginning of the input string, 
        ///  and temporarily reset to another one if LOCALE(ident) occurs at the point in the input string at which you wish to change locale.  
        ///  LOCALE(ident) should be followed by a space to delimit the marker. In such a case, the specified table ident must be currently loaded. 
        ///  
        ///  This function returns BRLTRN_ERROR_TRANSLATION_FAILED if there wasn't enough room in the output buffer to finish translation.
        ///  You should find out how big the output buffer needs to be by calling BRLTRN_TranslationResults().
        ///  However, even if the function fails, the buffer will be correct out to wOutputSize.
        /// </summary>
        /// <param name="hEngine">A handle to a translation engine</param>
        /// <param name="lpInput">Zero terminated UNICODE text to be translated into UTF-8 braille.</param>
        /// <param name="lpOutput">Pointer to a buffer, allocated by the caller, that will be the receive buffer for the translation to ascii braille.</param>
        /// <param name="wOutputSize">The size (in bytes) of the output buffer.</param>
        /// <param name="wInputCursorPos">Input cursor position (zero based, in characters of input). Ignored if no court character translations are active.</param>
        /// <param name="pwOutputCursorPos">The number of chars written to the buffer without the 0 terminator.  The new state array allows reversals back to the beginning of translation, in the case of dynamic court characters.  This is used only with UTF-8 output.</param>
        /// <return>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</return>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_TranslateString")]
        public static extern UInt16 BRLTRN_TranslateStringA(
               IntPtr hEngine,
               [MarshalAs(UnmanagedType.LPStr)]string lpInput,
               byte[] lpOutput,
               UInt16 wOutputSize,
               UInt16 wInputCursorPos,
               ref UInt16 pwOutputCursorPos
            );


        /// <summary>
        /// If you plan to use a 28xx embosser with braille translator, you may want to add support for the 2800/2801/2803 character set.  
        /// The character glyphs for this character set mirror the 8-dot ASCII braille character encoding, which <b>may or may not</b> be supported by your embosser.  
        /// This library can optionally translate its normal internal 8-dot braille character representation into the 28xx character set.
        /// </summary>
        /// <param name="hEngine">a handle to a translation engine.</param>
        /// <param name="onInput">0 to leave input characters unchanged, nonzero to convert input to the 280x character set.</param>
        /// <param name="onOutput">0 to leave output characters unchanged, nonzero to convert output to the 280x character set.</param>
        /// <returns>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</returns>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_Map2800")]
        public static extern UInt16 BRLTRN_Map2800(
               IntPtr hEngine,
               int onInput,
               int onOutput
            );

        /// <summary>
        /// Get the size of the state array at runtime.  This function is in charge of providing the ultimate word on array size,
        /// in case array sizes have changed.
        /// </summary>
        /// <param name="stateArraySize">A reference to a variable which receives the size of the state array in 64-bit words.</param>
        /// <returns> BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</returns>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_GetStateArraySize")]
        public static extern UInt16 BRLTRN_GetStateArraySize(out UInt16 stateArraySize);

        /// <summary> This function allows you to keep track of the translator's internal state across multiple calls to translation functions, 
        /// or to set the state if the state of the translator is stored outside the engine.  The state array is of fixed size, so you may use 
        /// this function to query the size of the array on the current machine.
        /// It is possible to use separate arrays with a single translation engine using this function.  In most cases, DllMain will take care
        /// of preserving state across calls to the translation functions.  Common uses of this function would be 
        /// (i) to set up virtual engines which share a single translation engine but may switch the state among themselves, and 
        /// (ii) to provide a way to clear the court character logic.  In the latter case, it suffices to fill the 
        /// state array with 0s, as:
        /// 
        /// long state[4]={0,0,0,0}; 
        /// BRLTRN_SetStateBitmapVariableArray(hEngine, state);
        /// </summary>
        /// <param name="hEngine">a handle to a translation engine.</param>
        /// <param name="state">a pointer to a state array of long/Int64 or System.Int64 elements.</param>
        /// <returns>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</returns>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_SetStateBitmapVariableArray")]
        public static extern unsafe UInt16 BRLTRN_SetStateBitmapVariableArray(
               IntPtr hEngine,
               long* state
            );


        /// <summary>
        /// This function finds an input cursor position give an output cursor position.
        /// It is useful for dynamic court characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_InputPosFromOutputPos")]
        public static extern UInt16 BRLTRN_InputPosFromOutputPos(
               IntPtr hEngine,
               [MarshalAs(UnmanagedType.LPWStr)]string lpInput,
               UInt16 wOutputPos,
               ref UInt16 wInputPosRet
            );

        /// <summary>
        /// Free the translation engine.  After calling this function, you should not make any more calls to the engine.
        /// The engine will de-allocate the memory used for the translation table, and free its handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_Destroy")]
        public static extern UInt16 BRLTRN_Destroy(
               IntPtr hEngine
            );

        /// <summary>
        ///  Translates a string to braille.  This function translates the supplied string to braille, 
        ///  and dynamically allocates up to outlen characters for the translation.  You can query the size for outlen by a prior call to BRLTRN_TranslationResults.
        ///  
        ///  This function can also be used to move the translation engine from one locale to another locale. 
        ///  The current locale will be reset to the default one if LOCALE(Default) occurs at the beginning of the input string, 
        ///  and temporarily reset to another one if LOCALE(ident) occurs at the point in the input string at which you wish to change locale.  
        ///  LOCALE(ident) should be followed by a space to delimit the marker. In such a case, the specified table ident must be currently loaded. 
        ///  
        ///  Update for BRLTRN Version 10.1.0.5:  The calling convention has changed so that inputPositions take
        ///  the place of wInputCursorPos and pwOutputCursorPos.  Also, the inputbuf and outputbuf are dynamic,
        ///  but the inputPositions is fixed.  You need to call this function with the hEngine, and an input string wherein 
        ///  inputbuf=NULL  and outputbuf=NULL, and inputPositions=NULL, and fixed_output_size=0.
        ///  It will then try to expand the pwOutputCursorPos until it can
        ///  hold the entire input and output.  Additional calls to BRLTRN_TranslateStringEx will reset the
        ///  dynamic output size to zero.  You should then call
        ///  BRLTRN_FetchDynamicResults to obtain your output buffers until either
        ///  another call to this function or BRLTRN_Destroy.
        ///  
        /// </summary>
        /// <param name="hEngine">a handle to a translation engine.</param>
        /// <param name="state">a pointer to a state array of long/Int64 or System.Int64 elements.</param>
        /// <param name="lpInput">Zero terminated UNICODE text to be translated into UTF-8 braille.</param>
        /// <param name="lpOutput">Pointer to a buffer, allocated by the caller, that will be the receive buffer for the translation to ascii braille.  Pass NULL as an input to use the dynamic output mode.</param>
        /// <param name="inputPositions">Pointer to an buffer, allocated by the caller, that will be the receive buffer for translated output input cursor positions.   This has the same dimension as outputbuf.</param>
        /// <param name="outputSize">The size (in bytes) of the buffer, outputbuf.  Pass 0 as an input to use the dynamic output mode.</param>
        /// <param name="outputLen">The number of chars written to the buffer without the 0 terminator.  The new state array allows reversals back to the beginning of translation, in the case of dynamic court characters.  This is used only with UTF-8 output.</param>
        /// <returns>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</returns>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_TranslateStringEx")]
        public static extern UInt16 BRLTRN_TranslateStringEx(
               IntPtr hEngine,
               Int64[] state,
               [MarshalAs(UnmanagedType.LPWStr)]string lpInput,
               char[] lpOutput,
               UInt16[] inputPositions,
               UInt16 outputSize,
               ref UInt16 outputLen
            );

        /// <summary>
        ///  Call this function to fetch the last dynamic output from BRLTRN_TranslateStringEx.  If the call cannot be completed with the outputSize given, 
        ///  the output is silently truncated.  This function is useful only to obtain output after calling BRLTRN_TranslateStringEx in V10.1.0.5 and above.
        ///  This function will return BRLTRN_ERROR_BAD_VARIANT_TYPE and do nothing if the last BRLTRN_TranslateStringEx call passed the addresses
        ///  of non-NULL output buffers.
        ///  Typical usage is to call BRLTRN_TranslateStringEx with hEngine, state, and lpInput, outputSize=0, 
        ///  viz BRLTRN_TranslateStringEx( hEngine, state, unicodestr, NULL, NULL, 0, &amp;outlen);
        ///  After this call returns, you should allocate output buffers of size outlen+1 for typical output, and call:
        ///  BRLTRN_FetchDynamicResults( hEngine, outputbuf, inputPositions, outlen+1 ); to get your result.
        /// </summary>
        /// <param name="hEngine">a handle to a translation engine.</param>
        /// <param name="lpOutput">Pointer to a buffer, allocated by the caller, that will be the receive buffer for the translation to ascii braille.</param>
        /// <param name="inputPositions">Pointer to an buffer, allocated by the caller, that will be the receive buffer for translated output input cursor positions.   This has the same dimension as outputbuf.</param>
        /// <param name="outputSize">The size (in bytes) of the buffer, outputbuf.  Pass 0 as an input to use the dynamic output mode.</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_CopyDynamicResults")]
        public static extern UInt16 BRLTRN_CopyDynamicResults(
               IntPtr hEngine,
               char[] lpOutput,
               UInt16[] inputPositions,
               UInt16 outputSize
            );
        #endregion

    }

    #region Fenmeno 64 bit
    /// <summary>
    /// Ports to 64-bit DLL calls.
    /// Use this when addressing long types, and the library is compiled for 64-bit.
    /// The only difference between the two libraries is their addressing scheme,
    /// And pointers are passed around slightly differently in C#.
    /// </summary>
    class Fenmeno64
    {
        /// <summary>
        /// The library loaded is always "brltrn64.dll", so add this to your project rather
        /// than brltrn.dll.
        /// </summary>
        const string LIB_PATH = "brltrn64.dll";


        #region DLL37 entry points
        /// <summary>
        ///  Creates a translation engine.
        ///  A call to this function returns a handle to a translation engine when the function succeeds.
        /// </summary>
        /// <param name="lpTranslationTable">Filename (may include path) of a translation table.  Braille translation tables are files with the extension .btb (e.g. en-ueb-g1.btb).  This value must not be NULL.</param>
        /// <param name="lpScanningTable">Filename (may include path) of a scanning table.  Scanning tables are files with the extension .sct (e.g en-ueb-mathtext.sct).  This parameter may be NULL, in which case no scanning table is loaded.</param>
        /// <param name="lpHandleRet">If the function succeeds, this points to a variable that receives a handle to a braille translation engine.</param>
        /// <param name="lpLicenseFile">Filename (may include path) of a license file for the brltrn dll.  This may be NULL if the license file DATA.LIS is in the same directory as brltrn.dll.</param>
        /// <param name="lpChiTab">Filename (may include path) of the chinese language constraints table.  This may be NULL if the file CHITAB.TXT is in the same directory as brltrn.dll.</param>
        /// <return></return>
        [DllImport(LIB_PATH, BestFitMapping = false, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_CreateA")]
        public static extern UInt16 BRLTRN_CreateA(
               [MarshalAs(UnmanagedType.LPStr)]string lpTranslationTable,
               [MarshalAs(UnmanagedType.LPStr)]string lpScanningTable,
               ref IntPtr lpHandleRet,
               [MarshalAs(UnmanagedType.LPStr)]string lpLicenseFile,
               [MarshalAs(UnmanagedType.LPStr)]string lpChiTab
            );

        /// <summary>
        ///  Creates a translation engine.
        ///  A call to this function returns a handle to a translation engine when the function succeeds.
        /// </summary>
        /// <param name="lpTranslationTable">Filename (may include path) of a translation table.  Braille translation tables are files with the extension .btb (e.g. en-ueb-g1.btb).  This value must not be NULL.</param>
        /// <param name="lpScanningTable">Filename (may include path) of a scanning table.  Scanning tables are files with the extension .sct (e.g en-ueb-mathtext.sct).  This parameter may be NULL, in which case no scanning table is loaded.</param>
        /// <param name="lpHandleRet">If the function succeeds, this points to a variable that receives a handle to a braille translation engine.</param>
        /// <param name="lpLicenseFile">Filename (may include path) of a license file for the brltrn dll.  This may be NULL if the license file DATA.LIS is in the same directory as brltrn.dll.</param>
        /// <param name="lpChiTab">Filename (may include path) of the chinese language constraints table.  This may be NULL if the file CHITAB.TXT is in the same directory as brltrn.dll.</param>
        /// <return></return>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_CreateW")]
        public static extern UInt16 BRLTRN_CreateW(
               [MarshalAs(UnmanagedType.LPWStr)]string lpTranslationTable,
               [MarshalAs(UnmanagedType.LPWStr)]string lpScanningTable,
               ref IntPtr lpHandleRet,
               [MarshalAs(UnmanagedType.LPWStr)]string lpLicenseFile,
               [MarshalAs(UnmanagedType.LPWStr)]string lpChiTab
            );

        /// <summary>
        ///  Translates a string to braille.  This function translates the supplied string to braille, and writes up to wOutputSize bytes out to lpOutput.
        ///  The output buffer will be terminated with a 0. 
        ///  
        ///  This function can also be used to move the translation engine from one locale to another locale. 
        ///  The current locale will be reset to the default one if LOCALE(Default) occurs at the beginning of the input string, 
        ///  and temporarily reset to another one if LOCALE(ident) occurs at the point in the input string at which you wish to change locale.  
        ///  LOCALE(ident) should be followed by a space to delimit the marker. In such a case, the specified table ident must be currently loaded. 
        ///  
        ///  This function returns BRLTRN_ERROR_TRANSLATION_FAILED if there wasn't enough room in the output buffer to finish translation.
        ///  You should find out how big the output buffer needs to be by calling BRLTRN_TranslationResults().
        ///  However, even if the function fails, the buffer will be correct out to wOutputSize.
        /// </summary>
        /// <param name="hEngine">A handle to a translation engine</param>
        /// <param name="lpInput">Zero terminated UNICODE text to be translated into UTF-8 braille.</param>
        /// <param name="lpOutput">Pointer to a buffer, allocated by the caller, that will be the receive buffer for the translation to ascii braille.</param>
        /// <param name="wOutputSize">The size (in bytes) of the output buffer.</param>
        /// <param name="wInputCursorPos">Input cursor position (zero based, in characters of input). Ignored if no court character translations are active.</param>
        /// <param name="pwOutputCursorPos">The number of chars written to the buffer without the 0 terminator.  The new state array allows reversals back to the beginning of translation, in the case of dynamic court characters.  This is used only with UTF-8 output.</param>
        /// <return>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</return>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_TranslateString")]
        public static extern UInt16 BRLTRN_TranslateStringW(
               IntPtr hEngine,
               [MarshalAs(UnmanagedType.LPWStr)]string lpInput,
               char[] lpOutput,
               UInt16 wOutputSize,
               UInt16 wInputCursorPos,
               ref UInt16 pwOutputCursorPos
            );

        /// <summary>
        ///  Translates a string to braille.  This function translates the supplied string to braille, and writes up to wOutputSize bytes out to lpOutput.
        ///  The output buffer will be terminated with a 0. 
        ///  
        ///  This function can also be used to move the translation engine from one locale to another locale. 
        ///  The current locale will be reset to the default one if LOCALE(Default) occurs at the beginning of the input string, 
        ///  and temporarily reset to another one if LOCALE(ident) occurs at the point in the input string at which you wish to change locale.  
        ///  LOCALE(ident) should be followed by a space to delimit the marker. In such a case, the specified table ident must be currently loaded. 
        ///  
        ///  This function returns BRLTRN_ERROR_TRANSLATION_FAILED if there wasn't enough room in the output buffer to finish translation.
        ///  You should find out how big the output buffer needs to be by calling BRLTRN_TranslationResults().
        ///  However, even if the function fails, the buffer will be correct out to wOutputSize.
        /// </summary>
        /// <param name="hEngine">A handle to a translation engine</param>
        /// <param name="lpInput">Zero terminated UNICODE text to be translated into UTF-8 braille.</param>
        /// <param name="lpOutput">Pointer to a buffer, allocated by the caller, that will be the receive buffer for the translation to ascii braille.</param>
        /// <param name="wOutputSize">The size (in bytes) of the output buffer.</param>
        /// <param name="wInputCursorPos">Input cursor position (zero based, in characters of input). Ignored if no court character translations are active.</param>
        /// <param name="pwOutputCursorPos">The number of chars written to the buffer without the 0 terminator.  The new state array allows reversals back to the beginning of translation, in the case of dynamic court characters.  This is used only with UTF-8 output.</param>
        /// <return>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</return>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_TranslateString")]
        public static extern UInt16 BRLTRN_TranslateStringA(
               IntPtr hEngine,
               [MarshalAs(UnmanagedType.LPStr)]string lpInput,
               byte[] lpOutput,
               UInt16 wOutputSize,
               UInt16 wInputCursorPos,
               ref UInt16 pwOutputCursorPos
            );


        /// <summary>
        /// If you plan to use a 28xx embosser with braille translator, you may want to add support for the 2800/2801/2803 character set.  
        /// The character glyphs for this character set mirror the 8-dot ASCII braille character encoding, which <b>may or may not</b> be supported by your embosser.  
        /// This library can optionally translate its normal internal 8-dot braille character representation into the 28xx character set.
        /// </summary>
        /// <param name="hEngine">a handle to a translation engine.</param>
        /// <param name="onInput">0 to leave input characters unchanged, nonzero to convert input to the 280x character set.</param>
        /// <param name="onOutput">0 to leave output characters unchanged, nonzero to convert output to the 280x character set.</param>
        /// <returns>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</returns>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_Map2800")]
        public static extern UInt16 BRLTRN_Map2800(
               IntPtr hEngine,
               int onInput,
               int onOutput
            );

        /// <summary>
        /// Get the size of the state array at runtime.  This function is in charge of providing the ultimate word on array size,
        /// in case array sizes have changed.
        /// </summary>
        /// <param name="stateArraySize">A reference to a variable which receives the size of the state array in 64-bit words.</param>
        /// <returns> BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</returns>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_GetStateArraySize")]
        public static extern UInt16 BRLTRN_GetStateArraySize(out UInt16 stateArraySize);

        /// <summary> This function allows you to keep track of the translator's internal state across multiple calls to translation functions, 
        /// or to set the state if the state of the translator is stored outside the engine.  The state array is of fixed size, so you may use 
        /// this function to query the size of the array on the current machine.
        /// It is possible to use separate arrays with a single translation engine using this function.  In most cases, DllMain will take care
        /// of preserving state across calls to the translation functions.  Common uses of this function would be 
        /// (i) to set up virtual engines which share a single translation engine but may switch the state among themselves, and 
        /// (ii) to provide a way to clear the court character logic.  In the latter case, it suffices to fill the 
        /// state array with 0s, as:
        /// 
        /// long state[4]={0,0,0,0}; 
        /// BRLTRN_SetStateBitmapVariableArray(hEngine, state);
        /// </summary>
        /// <param name="hEngine">a handle to a translation engine.</param>
        /// <param name="state">a pointer to a state array of long/Int64 or System.Int64 elements.</param>
        /// <returns>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</returns>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_SetStateBitmapVariableArray")]
        public static extern unsafe UInt16 BRLTRN_SetStateBitmapVariableArray(
               IntPtr hEngine,
               long* state
            );


        /// <summary>
        /// This function finds an input cursor position give an output cursor position.
        /// It is useful for dynamic court characters.
        /// </summary>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_InputPosFromOutputPos")]
        public static extern UInt16 BRLTRN_InputPosFromOutputPos(
               IntPtr hEngine,
               [MarshalAs(UnmanagedType.LPWStr)]string lpInput,
               UInt16 wOutputPos,
               ref UInt16 wInputPosRet
            );

        /// <summary>
        /// Free the translation engine.  After calling this function, you should not make any more calls to the engine.
        /// The engine will de-allocate the memory used for the translation table, and free its handle.
        /// </summary>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_Destroy")]
        public static extern UInt16 BRLTRN_Destroy(
               IntPtr hEngine
            );

        /// <summary>
        ///  Translates a string to braille.  This function translates the supplied string to braille, 
        ///  and dynamically allocates up to outlen characters for the translation.  You can query the size for outlen by a prior call to BRLTRN_TranslationResults.
        ///  
        ///  This function can also be used to move the translation engine from one locale to another locale. 
        ///  The current locale will be reset to the default one if LOCALE(Default) occurs at the beginning of the input string, 
        ///  and temporarily reset to another one if LOCALE(ident) occurs at the point in the input string at which you wish to change locale.  
        ///  LOCALE(ident) should be followed by a space to delimit the marker. In such a case, the specified table ident must be currently loaded. 
        ///  
        ///  Update for BRLTRN Version 10.1.0.5:  The calling convention has changed so that inputPositions take
        ///  the place of wInputCursorPos and pwOutputCursorPos.  Also, the inputbuf and outputbuf are dynamic,
        ///  but the inputPositions is fixed.  You need to call this function with the hEngine, and an input string wherein 
        ///  inputbuf=NULL  and outputbuf=NULL, and inputPositions=NULL, and fixed_output_size=0.
        ///  It will then try to expand the pwOutputCursorPos until it can
        ///  hold the entire input and output.  Additional calls to BRLTRN_TranslateStringEx will reset the
        ///  dynamic output size to zero.  You should then call
        ///  BRLTRN_FetchDynamicResults to obtain your output buffers until either
        ///  another call to this function or BRLTRN_Destroy.
        ///  
        /// </summary>
        /// <param name="hEngine">a handle to a translation engine.</param>
        /// <param name="state">a pointer to a state array of long/Int64 or System.Int64 elements.</param>
        /// <param name="lpInput">Zero terminated UNICODE text to be translated into UTF-8 braille.</param>
        /// <param name="lpOutput">Pointer to a buffer, allocated by the caller, that will be the receive buffer for the translation to ascii braille.  Pass NULL as an input to use the dynamic output mode.</param>
        /// <param name="inputPositions">Pointer to an buffer, allocated by the caller, that will be the receive buffer for translated output input cursor positions.   This has the same dimension as outputbuf.</param>
        /// <param name="outputSize">The size (in bytes) of the buffer, outputbuf.  Pass 0 as an input to use the dynamic output mode.</param>
        /// <param name="outputLen">The number of chars written to the buffer without the 0 terminator.  The new state array allows reversals back to the beginning of translation, in the case of dynamic court characters.  This is used only with UTF-8 output.</param>
        /// <returns>BRLTRN_OK if everything went well, otherwise a BRLTRN_ERROR_xx constant indicating what went wrong.</returns>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_TranslateStringEx")]
        public static extern UInt16 BRLTRN_TranslateStringEx(
               IntPtr hEngine,
               Int64[] state,
               [MarshalAs(UnmanagedType.LPWStr)]string lpInput,
               char[] lpOutput,
               UInt16[] inputPositions,
               UInt16 outputSize,
               ref UInt16 outputLen
            );

        /// <summary>
        ///  Call this function to fetch the last dynamic output from BRLTRN_TranslateStringEx.  If the call cannot be completed with the outputSize given, 
        ///  the output is silently truncated.  This function is useful only to obtain output after calling BRLTRN_TranslateStringEx in V10.1.0.5 and above.
        ///  This function will return BRLTRN_ERROR_BAD_VARIANT_TYPE and do nothing if the last BRLTRN_TranslateStringEx call passed the addresses
        ///  of non-NULL output buffers.
        ///  Typical usage is to call BRLTRN_TranslateStringEx with hEngine, state, and lpInput, outputSize=0, 
        ///  viz BRLTRN_TranslateStringEx( hEngine, state, unicodestr, NULL, NULL, 0, &amp;outlen);
        ///  After this call returns, you should allocate output buffers of size outlen+1 for typical output, and call:
        ///  BRLTRN_FetchDynamicResults( hEngine, outputbuf, inputPositions, outlen+1 ); to get your result.
        /// </summary>
        /// <param name="hEngine">a handle to a translation engine.</param>
        /// <param name="lpOutput">Pointer to a buffer, allocated by the caller, that will be the receive buffer for the translation to ascii braille.</param>
        /// <param name="inputPositions">Pointer to an buffer, allocated by the caller, that will be the receive buffer for translated output input cursor positions.   This has the same dimension as outputbuf.</param>
        /// <param name="outputSize">The size (in bytes) of the buffer, outputbuf.  Pass 0 as an input to use the dynamic output mode.</param>
        /// <returns></returns>
        [DllImport(LIB_PATH, BestFitMapping = false, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true, EntryPoint = "BRLTRN_CopyDynamicResults")]
        public static extern UInt16 BRLTRN_CopyDynamicResults(
               IntPtr hEngine,
               char[] lpOutput,
               UInt16[] inputPositions,
               UInt16 outputSize
            );
        #endregion

    }
    #endregion

    #region Fenmeno C# wrapper calls
    /// <summary>
    /// Wraps the Fenmeno engine for both 32-bit and 64-bit DLLs.
    /// This is a helper class that translates the original interface into what native code expects.
    /// </summary>
    class Fenmeno
    {
        /// <summary>
        ///  The tables which describe the braille rules.  Set this value to the
        ///  directory before creating your first Fenmeno engine.
        /// </summary>
        static string tablePath;

        /// <summary>
        /// Remember tablePath with a delimiter to build strings appropriately.
        /// </summary>
        static string tablePrefix;

        /// <summary>
        /// The handle to a C dynamic library.  This should basically be a pointer.
        /// </summary>
        IntPtr engineHandle;
        /// <summary>
        /// The previous translation, if any.
        /// </summary>
        char[] lastTranslation;
        /// <summary>
        /// The mapping between input and output for the last translation.
        /// </summary>
        ushort[] lastInputPositions;
        /// <summary>
        /// This is the state array of an actual virtual device (say an embosser).
        /// When you open your own data source like a serial or USB port,
        /// You may call this routine to share the actual embosser state with the engine.
        /// </summary>
        Int64[] engineState = new Int64[2];
        /// <summary>
        /// If something goes wrong with a call to Fenmeno, this variable records the error.
        /// </summary>
        string lastFailure = "";

        /// <summary>
        /// Create a Fenmeno translation engine.
        /// </summary>
        /// <param name="brailleTable">The .btb file containing the language and rules for braille.</param>
        /// <param name="scanTable">Please set this parameter to "" for conventional text translation</param>
        /// <param name="unicode">Set to true for UTF translation, false for ASCII-only translation.</param>
        /// <param name="in28xx">If you have your own device that already converts its input from 28xx Braille Codes, set this to false.</param>
        /// <param name="out28xx">If you have your own device that already converts its ouput from 28xx Braille Codes, set this to false.</param>
        public Fenmeno(string brailleTable, string scanTable, bool unicode, bool in28xx, bool out28xx)
        {
            // The engine is created once per instance and engineState is handed over as the state
            // array, so this object's two 64-bit words are the state the engine starts from. If
            // creation fails, engineHandle is zero and IsOk reports false.
            this.engineHandle = this.CreateEngine(brailleTable, scanTable, unicode, in28xx, out28xx, ref engineState);
        }

        /// <summary>
        /// Destructor must call library destructor to clean up resources.
        /// </summary>
        ~Fenmeno()
        {
            // C# equivalent of the C++ destructor
            Destroy(this.engineHandle);
        }

        /// <summary>
        ///  The path which the translation engine uses to locate the braille and scanning table files.
        ///  It can also point to the license file and CHITAB.txt file and brltrn.dll.
        /// </summary>
        public static string TablePath
        {
            get
            {
                return tablePath;
            }
            set
            {
                // Set this before the first engine is created, because CreateEngine builds every
                // table, scan and chitab path from tablePrefix. A null value throws at EndsWith.
                tablePath = value;
                // A trailing backslash is kept as it is, so that file names are never joined with
                // a doubled separator. For example, "C:\Tables" and "C:\Tables\" both give the
                // prefix "C:\Tables\".
                if (value.EndsWith("\\"))
                {
                    tablePrefix = tablePath;
                }
                else
                {
                    tablePrefix = tablePath + '\\';
                }
            }
        }

        /// <summary>
        /// Returns true if all is well, false otherwise.
        /// </summary>
        public bool IsOk
        {
            get
            {
                // A zero handle is the only failure sign kept on the instance. Every failed step
                // in CreateEngine returns IntPtr.Zero, so this is false after any creation error
                // and LastFailure says which call failed.
                return (this.engineHandle != System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// If something goes wrong with the dynamic library, this is the particular error translated into a string.
        /// </summary>
        public string LastFailure
        {
            get
            {
                // This is not cleared on a later success, so it holds the most recent failure
                // until another call fails.
                return this.lastFailure;
            }
        }

        /// <summary>
        /// Call the table-based library to create a translation engine for braille.
        /// The table paths must already exist before calling this function.
        /// Set TablePath to the directory if necessary.
        /// </summary>
        /// <param name="brailleTable">filename with .btb extension</param>
        /// <param name="scanTable">Set to "" since scanning tables are not supported</param>
        /// <param name="unicode">Use unicode text or only 7-bit ASCII</param>
        /// <param name="in28xx">input is not from 28xx device</param>
        /// <param name="out28xx">output is not to a 28xx device</param>
        /// <returns></returns>
        unsafe IntPtr CreateEngine(string brailleTable, string scanTable, bool unicode, bool in28xx, bool out28xx)
        {
            // Passing a null state pointer makes CreateEngine skip
            // BRLTRN_SetStateBitmapVariableArray.
            return CreateEngine(brailleTable, scanTable, unicode, in28xx, out28xx, null);
        }

        /// <summary>
        /// Call the table-based library to create a translation engine for braille.
        /// The table paths must already exist before calling this function.
        /// Set TablePath to the directory if necessary.
        /// This callthrough allows you to add the state array to the engine.
        /// </summary>
        /// <param name="brailleTable">filename with .btb extension</param>
        /// <param name="scanTable">Set to "" since scanning tables are not supported</param>
        /// <param name="unicode">Use unicode text or only 7-bit ASCII</param>
        /// <param name="in28xx">input is not from 28xx device</param>
        /// <param name="out28xx">output is not to a 28xx device</param>
        /// <param name="state">a variable number of 64-bit values to support state machine translation</param>
        /// <returns></returns>
        unsafe IntPtr CreateEngine(string brailleTable, string scanTable, bool unicode, bool in28xx, bool out28xx, ref Int64[] state)
        {
            // The array is pinned only for the duration of the nested call. Its first element's
            // address is what the engine receives as the state array, so the array must have at
            // least one element.
            fixed (long* statePointer = &state[0])
            {
                return CreateEngine(brailleTable, scanTable, unicode, in28xx, out28xx, statePointer);
            }
        }

        /// <summary>
        /// Some function call returned a state variable so produce the appropriate message.
        /// </summary>
        /// <param name="functionResult">A state returned from a function call (zero is okay)</param>
        bool CheckFunctionResult(UInt16 functionResult, string function)
        {
            // Zero is BRLTRN_OK, and any other code is recorded together with the function name,
            // as in "BRLTRN_Map2800() -> BRLTRN_ERROR_INVALID_PARAMETER".
            if (functionResult != 0)
            {
                this.lastFailure = function + "() -> " + this.ErrorMessage(functionResult);
            }
            return functionResult == 0;
        }

        /// <summary>
        /// Convert an error code with its failing function to a string containing the error name.
        /// </summary>
        /// <param name="functionResult">The error code returned from the library</param>
        public string ErrorMessage(ushort functionResult)
        {
            string message;
            // The names follow the engine's numeric result codes. Codes without a case here, such
            // as 17 to 21 or anything above 23, are reported as the bare number.
            switch (functionResult)
            {
                case 0: message = "BRLTRN_OK"; break;
                case 1: message = "BRLTRN_ERROR_CANNOT_OPEN_BTB"; break;
                case 2: message = "BRLTRN_ERROR_CANNOT_INITIALIZE_BTE"; break;
                case 3: message = "BRLTRN_ERROR_CANNOT_OPEN_SCT"; break;
                case 4: message = "BRLTRN_ERROR_CANNOT_INITIALIZE_NIN"; break;
                case 5: message = "BRLTRN_ERROR_CANNOT_READ"; break;
                case 6: message = "BRLTRN_ERROR_CANNOT_RESET_NIN"; break;
                case 7: message = "BRLTRN_ERROR_CANNOT_WRITE"; break;
                case 8: message = "BRLTRN_ERROR_TRANSLATION_FAILED"; break;
                case 9: message = "BRLTRN_ERROR_LICENSE_NOT_FOUND"; break;
                case 10: message = "BRLTRN_ERROR_LICENSE_INVALID"; break;
                case 11: message = "BRLTRN_ERROR_CANNOT_OPEN_CHITAB"; break;
                case 12: message = "BRLTRN_ERROR_CANNOT_ALLOCATE_MAP"; break;
                case 13: message = "BRLTRN_ERROR_CANNOT_RESET_BTE"; break;
                case 14: message = "BRLTRN_ERROR_INVALID_PARAMETER"; break;
                case 15: message = "BRLTRN_ERROR_CANNOT_OPEN_SCRUB"; break;
                case 16: message = "BRLTRN_ERROR_TRANSLATION_NOT_READY"; break;
                case 22: message = "BRLTRN_ERROR_BAD_VARIANT_TYPE"; break;
                case 23: message = "BRLTRN_ERROR_OUT_OF_MEMORY"; break;
                default: message = functionResult.ToString(); break;
            }
            return message;
        }

        /// <summary>
        /// When the engine is no longer needed, destroy it.
        /// </summary>
        /// <param name="engineHandle">The address of the engine.</param>
        static void Destroy(IntPtr engineHandle)
        {
            // A zero handle means creation never succeeded, so there is nothing to free. The
            // finalizer relies on this to avoid handing the engine a null handle.
            if (engineHandle != System.IntPtr.Zero)
            {
                // IntPtr.Size is 4 only in a 32-bit process, which must load brltrn.dll. Any other
                // size loads brltrn64.dll. The same test selects the library at every call site in
                // this class.
                if (System.IntPtr.Size == 4)
                {
                    Fenmeno32.BRLTRN_Destroy(engineHandle);
                }
                else
                {
                    Fenmeno64.BRLTRN_Destroy(engineHandle);
                }
            }
        }

        /// <summary>
        /// Call the table-based library to create a translation engine for braille.
        /// The table paths must already exist before calling this function.
        /// Set TablePath to the directory if necessary.
        /// This callthrough allows you to add the state array to the engine.
        /// </summary>
        /// <param name="brailleTable">filename with .btb extension</param>
        /// <param name="scanTable">Set to "" since scanning tables are not supported</param>
        /// <param name="unicode">Use unicode text or only 7-bit ASCII</param>
        /// <param name="in28xx">input is not from 28xx device</param>
        /// <param name="out28xx">output is not to a 28xx device</param>
        /// <param name="state">a pointer to a variable number of 64-bit values to support state machine translation</param>
        /// <returns></returns>
        unsafe IntPtr CreateEngine(string brailleTable, string scanTable, bool unicode, bool in28xx, bool out28xx, long* state)
        {
            // If TablePath was never set, tablePrefix is null, and C# string concatenation then
            // yields just the file name. Lookup is then relative to the process's search rules.
            string FileChiTabTXT = tablePrefix + "chitab.txt";
            // A null license path lets the engine look for its license file beside the library.
            string licensePath = null;

            ushort code = 0;
            IntPtr handle = new System.IntPtr();
            // The unicode flag selects the wide-string or narrow-string create entry point. The
            // narrow one marshals paths as ANSI and throws on characters that cannot be mapped.
            if (unicode)
            {
                // create engine unicode
                if (System.IntPtr.Size == 4)
                {
                    // An empty scanTable still passes the directory prefix as the scanning table
                    // path, not null.
                    code = Fenmeno32.BRLTRN_CreateW((tablePrefix + brailleTable), (tablePrefix + scanTable), ref handle, licensePath, FileChiTabTXT);
                }
                else
                {
                    code = Fenmeno64.BRLTRN_CreateW((tablePrefix + brailleTable), (tablePrefix + scanTable), ref handle, licensePath, FileChiTabTXT);
                }
                if (!this.CheckFunctionResult(code, "BRLTRN_CreateW"))
                {
                    return System.IntPtr.Zero;
                }
            }
            else
            {
                // create engine ascii
                if (System.IntPtr.Size == 4)
                {
                    code = Fenmeno32.BRLTRN_CreateA((tablePrefix + brailleTable), (tablePrefix + scanTable), ref handle, licensePath, FileChiTabTXT);
                }
                else
                {
                    code = Fenmeno64.BRLTRN_CreateA((tablePrefix + brailleTable), (tablePrefix + scanTable), ref handle, licensePath, FileChiTabTXT);
                }
                if (!this.CheckFunctionResult(code, "BRLTRN_CreateA"))
                {
                    return System.IntPtr.Zero;
                }
            }
            // From here on the engine exists, so each later failure calls Destroy before returning
            // zero. Returning without it would leave an engine that nothing can free.
            if (state != null)
            {
                // Set state arrays, if available
                if (System.IntPtr.Size == 4)
                {
                    code = Fenmeno32.BRLTRN_SetStateBitmapVariableArray(handle, state);
                }
                else
                {
                    code = Fenmeno64.BRLTRN_SetStateBitmapVariableArray(handle, state);
                }
                if (!this.CheckFunctionResult(code, "BRLTRN_SetStateBitmapVariableArray"))
                {
                    Destroy(handle);
                    return System.IntPtr.Zero;
                }
            }
            if (System.IntPtr.Size == 4)
            {
                // The booleans become the engine's 0 or nonzero flags. For example, in28xx=true
                // and out28xx=false pass 1 and 0.
                code = Fenmeno32.BRLTRN_Map2800(handle, in28xx ? 1 : 0, out28xx ? 1 : 0);
            }
            else
            {
                code = Fenmeno64.BRLTRN_Map2800(handle, in28xx ? 1 : 0, out28xx ? 1 : 0);
            }
            if (!this.CheckFunctionResult(code, "BRLTRN_Map2800"))
            {
                Destroy(handle);
                return System.IntPtr.Zero;
            }
            // The size is fetched only to confirm the call succeeds. A failure here still discards
            // the engine.
            UInt16 sizeOfState = 0;
            if (System.IntPtr.Size == 4)
            {
                code = Fenmeno32.BRLTRN_GetStateArraySize(out sizeOfState);
            }
            else
            {
                code = Fenmeno64.BRLTRN_GetStateArraySize(out sizeOfState);
            }
            if (!this.CheckFunctionResult(code, "BRLTRN_GetStateArraySize"))
            {
                Destroy(handle);
                return System.IntPtr.Zero;
            }
            return handle;
        }

        /// <summary>
        /// Translate an input string to braille through the library's Unicode interface.
        /// The output buffer holds up to four characters per input character.
        /// </summary>
        /// <param name="input">The braille is a translation of this input.</param>
        /// <param name="inputCursorPos">Input cursor position (zero based, in characters of input).</param>
        /// <param name="outputCursorPos">Receives the output cursor position from the engine.</param>
        /// <returns>The braille translation, or "" if the translation failed.</returns>
        public string TranslateStringW(string input, ushort inputCursorPos, ref ushort outputCursorPos)
        {
            ushort translateResult = 0;
            // The buffer allows four output characters per input character. For example, 10 input
            // characters give a 40-character buffer. The size is cast to ushort, so it is meant
            // for inputs of at most 16383 characters. Empty input gives a zero-length buffer.
            char[] finalResult = new char[input.Length * 4];
            UInt16 finalResultSize = (ushort)(input.Length * 4);
            if (System.IntPtr.Size == 4)
            {
                translateResult = Fenmeno32.BRLTRN_TranslateStringW(this.engineHandle, input, finalResult, finalResultSize, inputCursorPos, ref outputCursorPos);
            }
            else
            {
                translateResult = Fenmeno64.BRLTRN_TranslateStringW(this.engineHandle, input, finalResult, finalResultSize, inputCursorPos, ref outputCursorPos);
            }
            // On failure an empty string is returned, and the reason is in LastFailure.
            if (!this.CheckFunctionResult(translateResult, "BRLTRN_TranslateString"))
            {
                return "";
            }
            // A length of 0 asks CharBufferToString to find the zero terminator within the whole
            // buffer.
            return CharBufferToString(finalResult, 0, input.Length * 4);
        }

        /// <summary>
        /// Treats a length of 0 as "unknown" and takes everything before the first zero character.
        /// If no zero appears within size characters, the length stays 0 and the result is empty. A
        /// nonzero length is used as given, without scanning.
        /// </summary>
        private string CharBufferToString(char[] buffer, int length, int size)
        {
            /* assign length */

            if (length == 0)
            {
                for (int i = 0; i < size; i++)
                {
                    if (buffer[i] == 0)
                    {
                        length = i;
                        break;
                    }
                }
            }
            return new string(buffer.Take(length).ToArray());
        }

        /// <summary>
        /// Translate an input string to braille through the library's ASCII interface.
        /// Each output byte is turned into one character, so the output is only one byte per character
        /// and can be transmitted to legacy embossers.  If you need to translate non-ASCII characters, use Unicode
        /// instead of this method, and transform the characters yourself.
        /// </summary>
        /// <param name="input">The braille is a translation of this input.</param>
        /// <param name="inputCursorPos">Input cursor position (zero based, in characters of input).</param>
        /// <param name="outputCursorPos">Receives the output cursor position from the engine.</param>
        /// <returns>The braille translation, or "" if the translation failed.</returns>
        public string TranslateStringA(string input, ushort inputCursorPos, ref ushort outputCursorPos)
        {
            ushort translateResult = 0;
            // The narrow interface writes one byte per output character, so each byte is widened
            // to a char below. The buffer is sized the same way as in TranslateStringW.
            byte[] outputByteArray = new byte[input.Length * 4];
            char[] outputChars = new char[input.Length * 4];
            UInt16 finalResultSize = (ushort)(input.Length * 4);
            if (System.IntPtr.Size == 4)
            {
                translateResult = Fenmeno32.BRLTRN_TranslateStringA(this.engineHandle, input, outputByteArray, finalResultSize, inputCursorPos, ref outputCursorPos);
            }
            else
            {
                translateResult = Fenmeno64.BRLTRN_TranslateStringA(this.engineHandle, input, outputByteArray, finalResultSize, inputCursorPos, ref outputCursorPos);
            }
            if (!this.CheckFunctionResult(translateResult, "BRLTRN_TranslateString"))
            {
                return "";
            }
            int length = 0;
            // Copying stops at the first zero byte, and its index is the output length. For
            // example, the bytes 65, 66, 0 give "AB". If no zero byte is found, the result is
            // empty.
            for (int i = 0; i < finalResultSize; i++)
            {
                outputChars[i] = (char)outputByteArray[i];
                if (outputByteArray[i] == 0)
                {
                    length = i;
                    break;
                }
            }
            return new string(outputChars.Take(length).ToArray());
        }

        /// <summary>
        /// Translate an input string to braille through the library's Unicode interface.
        /// Use this when the input does not have a cursor.
        /// </summary>
        /// <param name="input">The braille is a translation of this input.</param>
        /// <returns>The braille translation, or "" if the translation failed.</returns>
        public string TranslateStringW(string input)
        {
            ushort outputCursorPos = 0;
            // With no cursor, position 0 is passed, and the engine ignores it unless court
            // character translations are active.
            return TranslateStringW(input, 0, ref outputCursorPos);
        }

        /// <summary>
        /// Translate an input string to braille through the library's ASCII interface.
        /// Use this when the input does not have a cursor.
        /// </summary>
        /// <param name="input">The braille is a translation of this input.</param>
        /// <returns>The braille translation, or "" if the translation failed.</returns>
        public string TranslateStringA(string input)
        {
            ushort outputCursorPos = 0;
            return TranslateStringA(input, 0, ref outputCursorPos);
        }

        /// <summary>
        /// Set this option to allow variable-width output.
        /// Optionally fill in spaces to produce fixed-width output.
        /// The results of the translation are available with one subsequent call to 
        /// GetLastTranslation and GetLastInputPositions, after which they are lost.
        /// When you set fixedOutputSize = 0, this function returns a number
        /// indicating the length of the output.
        /// Either fixedOutputSize=0 or both GetLastTranslation and GetLastInputPositions
        /// must <b>not</b> be NULL to use this function.  If you fix the output size at some finite
        /// value, then the two arrays should be dimensioned at least the size of fixedOutputSize.
        /// Set fixedOutputSize = 0 until you know how big the variable-length buffer needs to be.
        /// Verify that the TranslateStringEx() call worked, and then call CopyDynamicResults()
        /// to copy the bytes over to your own buffer.
        /// </summary>
        /// <param name="input">The input string to translate</param>
        /// <param name="fixedOutputSize">If dynamically allocating data to handle TranslateString, set to zero, otherwise set to a non-zero number to limit the output size.</param>
        /// <returns>The string having fixedOutputSize</returns>
        public string TranslateStringEx(string input, int fixedOutputSize)
        {
            char[] lastTransBuf = null;
            ushort[] lastInputPositionsBuf = null;
            // Null buffers together with a size of 0 select the engine's dynamic output mode. A
            // positive size makes the engine fill these caller-owned arrays directly.
            if (fixedOutputSize > 0)
            {
                lastTransBuf = new char[fixedOutputSize];
                lastInputPositionsBuf = new ushort[fixedOutputSize];
            }
            ushort translateResult;
            ushort outputLen = 0;
            if (System.IntPtr.Size == 4)
            {
                // A null state array is passed here, so this call does not supply per-call state.
                translateResult = Fenmeno32.BRLTRN_TranslateStringEx(this.engineHandle, null, input, lastTransBuf, lastInputPositionsBuf, (ushort)fixedOutputSize, ref outputLen);
            }
            else
            {
                translateResult = Fenmeno64.BRLTRN_TranslateStringEx(this.engineHandle, null, input, lastTransBuf, lastInputPositionsBuf, (ushort)fixedOutputSize, ref outputLen);
            }
            if (!this.CheckFunctionResult(translateResult, "BRLTRN_TranslateEx"))
            {
                return "";
            }
            // In fixed mode the engine has already written into these buffers, so they are simply
            // kept as the last results.
            if (fixedOutputSize > 0)
            {
                this.lastTranslation = lastTransBuf;
                this.lastInputPositions = lastInputPositionsBuf;
            }
            else
            {
                // One extra slot holds the zero terminator. For example, an outputLen of 12 gives
                // buffers of 13 entries.
                UInt16 dynamicSize = (ushort)(outputLen + 1);
                this.lastTranslation = new char[dynamicSize];
                this.lastInputPositions = new ushort[dynamicSize];
                // setting lastTransBuf = lastTranslationBuf doesn't have the desired effect
                //    there need to be explicit copies made
                if (System.IntPtr.Size == 4)
                {
                    // The copy must follow the TranslateStringEx call directly, because another
                    // TranslateStringEx call resets the engine's dynamic output.
                    translateResult = Fenmeno32.BRLTRN_CopyDynamicResults(this.engineHandle, this.lastTranslation, this.lastInputPositions, dynamicSize);
                }
                else
                {
                    translateResult = Fenmeno64.BRLTRN_CopyDynamicResults(this.engineHandle, this.lastTranslation, this.lastInputPositions, dynamicSize);
                }
                if (!this.CheckFunctionResult(translateResult, "BRLTRN_FetchDynamicResults"))
                {
                    // if the fetch doesn't work, then, reset
                    this.lastTranslation = null;
                    this.lastInputPositions = null;
                    return "";
                }
            }

            // The reported outputLen is used as the length, so no terminator scan happens unless
            // outputLen is 0.
            return CharBufferToString(this.lastTranslation, outputLen, outputLen + 1);
        }

        /// <summary>
        /// When you set fixedOutputSize = 0, this function returns a number
        /// indicating the length of the output.
        /// Fill in spaces to produce fixed-width output.
        /// The results of the translation are available with one subsequent call to 
        /// GetLastTranslation and GetLastInputPositions, after which they are lost.
        /// The length of the last translated result is equal to
        /// the returned length.
        /// Chose fixedOutputSize = 0 until you know how big the variable-length buffer needs to be.
        /// Verify that the TranslateStringEx() call worked, and then call FetchDynamicResults()
        /// to copy the bytes over to your own buffer.
        /// </summary>
        /// <param name="input">The input string to translate</param>
        /// <returns>The string having a dynamic limit</returns>
        public string TranslateStringEx(string input)
        {
            return TranslateStringEx(input, 0);
        }

        /// <summary>
        /// This function allows you to locate an input position given an output position.
        /// For non variable translations, this is trivial.  However, for translations which
        /// have variable output lengths (such as Grade 2 translation through Fenmeno).
        /// This is only useful when you have called TranslateStringEx with fixedOutputSize=0.
        /// Otherwise, you would use the lastInputPositions.
        /// </summary>
        /// <param name="outputPos">An output position</param>
        /// <returns>The corresponding input position or 0 if an error occurs.</returns>
        public short LocateInputPos(short outputPos)
        {
            // With no translation held yet, or after a failed fetch, 0 is returned. That is
            // indistinguishable from a real position of 0.
            if (this.lastInputPositions == null)
            {
                return 0;
            }
            // Out-of-range positions also return 0. The valid range is 0 to Length-1, which in
            // dynamic mode is outputLen.
            if (outputPos < 0 || outputPos >= this.lastInputPositions.Length)
            {
                return 0;
            }
            return (short)this.lastInputPositions[outputPos];
        }

        /// <summary>
        /// This function answers the question "What input position corresponds to a given output position?"
        /// Update for BRLTRN Version 10.1.0.5:  This routine is useful only
        /// when the translation has zero length for an output (i.e., dynamic court 
        /// expansion, or end of line hyphen expansion, or double space expansion.).
        /// Today this function is just a call through BRLTRN_InputPosFromOutputPos,
        /// but it may be that futher versions for down-compatibility would call
        /// BRLTRN_GetInputCursorPos and BRLTRN_GetOutputCursorPos instead.
        /// </summary>
        /// <param name="input">Text that you want the index of in braille.</param>
        /// <param name="outputPos">The cursor position you want the input position of</param>
        /// <returns>The input position corresponding to outputPos, or -1 if an error occurs.</returns>
        public short InputPosFromOutputPos(string input, short outputPos)
        {
            ushort translationResult;
            ushort inputPosRet = 0;
            if (System.IntPtr.Size == 4)
            {
                // A negative outputPos becomes a large unsigned value when cast. For example, -1
                // becomes 65535.
                translationResult = Fenmeno32.BRLTRN_InputPosFromOutputPos(engineHandle, input, (ushort)outputPos, ref inputPosRet);
            }
            else
            {
                translationResult = Fenmeno64.BRLTRN_InputPosFromOutputPos(engineHandle, input, (ushort)outputPos, ref inputPosRet);
            }
            if (!this.CheckFunctionResult(translationResult, "BRLTRN_InputPosFromOutputPos"))
            {
                // -1 distinguishes an engine error from a valid position. The reason is in
                // LastFailure.
                return -1;
            }
            if (inputPosRet < 0 && outputPos <= 1)
            {
                inputPosRet = 0;
            }
            return (short)inputPosRet;
        }
    }
    #endregion

}
