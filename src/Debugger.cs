/*
 * Builds timestamped log lines naming the calling class and method, prints them to the Unity
 * console, and appends a comma-separated copy to logfile.csv, resolved against the working
 * directory. ManageFile must run before any Log call, since it is what sets the file name.
 * Behaviour while BraraTix.Instance is still null differs by method: the one- and three-argument
 * Log return silently, while the two-argument Log, LogWarning and LogError still print to the
 * console. LogWarning and LogError write nothing to the file.
 */
using System;
using Debug = UnityEngine.Debug;
using System.IO;

/// <summary>
/// Static logger that writes to the Unity console and, when BraraTix.Instance.isDebuggerOn is
/// set, also appends rows to a CSV file. All state is static, so every overload shares one file
/// name and one writer field.
/// </summary>
public class Debugger {
    static String fileName;
    static FileStream fileStream;
    static StreamWriter streamWriter = null;
    static string logstr = null;
    static string logstrFile = null;

    public Debugger () {
    }

    /// <summary>
    /// When logging is on, any old file is deleted and a header row written, so each session starts
    /// a new log. With logging off, only the file name is set.
    /// </summary>
    public static void ManageFile () {
        fileName = "logfile.csv";
        fileStream = null;
        if (BraraTix.Instance.isDebuggerOn) {
            if (!File.Exists (fileName)) 
            {
                using (streamWriter = File.AppendText (fileName)) 
                {							
                    streamWriter.WriteLine ("Date, Hour, Minutes, Sec, MilliSec, LogLevel, ClassName, MethodName, Message");
                }
            }
            else 
            {
                File.Delete (fileName);
                using (streamWriter = File.AppendText (fileName)) 
                {							
                    streamWriter.WriteLine ("Date, Hour, Minutes, Sec, MilliSec, LogLevel, ClassName, MethodName, Message");
                }
            }
        }
    }

    /// <summary>
    /// Derives the class column from the caller's source path. For
    /// Assets/Scripts/Game/GameScreen1.cs the extension is cut, the last Scripts segment is found,
    /// and the segments after it are joined with dots, giving Game.GameScreen1.
    /// </summary>
    public static void Log (string msg) {
        try {
            if (!BraraTix.Instance.isDebuggerOn) {
                return;
            }
        }
        catch (NullReferenceException) {
            return;
        }
		
        // Frame 1 is whoever called Log; passing true asks for file details, and GetFileName
        // returns null when no debug symbols are present.
        System.Diagnostics.StackFrame stack = new System.Diagnostics.StackFrame (1, true);
        // The fallback builds a path whose class part is the caller's declaring type name, so the
        // loops below still yield a name.
        string sFile = stack.GetFileName () ?? ("Scripts/" + stack.GetMethod ().DeclaringType.Name + ".cs");
        string[] arr = sFile.Split ('/');

        String name = arr [arr.Length - 1];
        arr [arr.Length - 1] = name.Substring (0, name.LastIndexOf ('.'));

        int i = 0, j = 0;

        // Keeps the last match, so with nested Scripts folders the inner one is used. With none, i
        // stays 0 and every segment after the first is joined.
        for (j = 0; j < arr.Length; j++) {
            if (arr [j].Trim ().Equals ("Scripts"))
                i = j;					
        }

        string className = String.Empty;
        for (j = i + 1; j < arr.Length; j++) {
            className += arr [j].Trim ();
            if (j != arr.Length - 1)
                className += ".";
        }

        logstr = DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss ffff") + ", LogLevel=INFO" + ", ClassName=" + className + ",  MethodName=" + stack.GetMethod () + ",  " + msg;
        // Semicolons replace commas in the method signature and message so the row keeps the
        // header's nine columns; the date format itself supplies the Date, Hour, Minutes, Sec and
        // MilliSec fields.
        logstrFile = DateTime.Now.ToString ("yyyy-MM-dd, HH, mm, ss, ffff") + ",INFO" + ", " + className + ", " + stack.GetMethod ().ToString ().Replace (',', ';') + ",  " + msg.Replace (',', ';');

        try {
            if (BraraTix.Instance.isDebuggerOn) {
                Debug.Log (logstr);

                // The file is opened, appended and closed on every call, so no handle stays open
                // between calls.
                using (streamWriter = File.AppendText (fileName)) {							
                    streamWriter.WriteLine (logstrFile);
                }
            }
        }
        catch (NullReferenceException) {
            Debug.Log (logstr);
        }
    }

    /// <summary>
    /// For callers that pass their own method name: the class column is fixed to Thread and no
    /// stack frame is read.
    /// </summary>
    public static void Log (string methodName, string msg) {
        logstr = DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss ffff") + ", LogLevel=INFO" + ", ClassName=Thread" + ",  MethodName=" + methodName + ",  " + msg;
        logstrFile = DateTime.Now.ToString ("yyyy-MM-dd, HH, mm, ss, ffff") + ",INFO" + ", Thread, " + methodName + ",  " + msg.Replace (',', ';');

        try {
            if (BraraTix.Instance.isDebuggerOn) {
                Debug.Log (logstr);

                using (streamWriter = File.AppendText (fileName)) {							
                    streamWriter.WriteLine (logstrFile);
                }
            }
        }
        catch (NullReferenceException) {
            Debug.Log (logstr);
        }
    }

    /// <summary>
    /// Builds the same console line and CSV row as Log(string), taking class and method from the
    /// calling frame.
    /// </summary>
    public static void Log (string className, string methodName, string msg) {

        try {
            if (!BraraTix.Instance.isDebuggerOn) {
                return;
            }
        }
        catch (NullReferenceException) {
            return;
        }
		
        System.Diagnostics.StackFrame stack = new System.Diagnostics.StackFrame (1, true);
        string sFile = stack.GetFileName () ?? ("Scripts/" + stack.GetMethod ().DeclaringType.Name + ".cs");
        string[] arr = sFile.Split ('/');

        String name = arr [arr.Length - 1];
        arr [arr.Length - 1] = name.Substring (0, name.LastIndexOf ('.'));

        int i = 0, j = 0;

        for (j = 0; j < arr.Length; j++) {
            if (arr [j].Trim ().Equals ("Scripts"))
                i = j;					
        }

        string classNameTemp = String.Empty;
        for (j = i + 1; j < arr.Length; j++) {
            classNameTemp += arr [j].Trim ();
            if (j != arr.Length - 1)
                classNameTemp += ".";
        }

        logstr = DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss ffff") + ", LogLevel=INFO" + ", ClassName=" + classNameTemp + ",  MethodName=" + stack.GetMethod () + ",  " + msg;
        logstrFile = DateTime.Now.ToString ("yyyy-MM-dd, HH, mm, ss, ffff") + ",INFO" + ", " + classNameTemp + ", " + stack.GetMethod ().ToString ().Replace (',', ';') + ",  " + msg.Replace (',', ';');

        try {
            if (BraraTix.Instance.isDebuggerOn) {
                Debug.Log (logstr);

                using (streamWriter = File.AppendText (fileName)) {							
                    streamWriter.WriteLine (logstrFile);
                }
            }
        }
        catch (NullReferenceException) {
            Debug.Log (logstr);
        }
    }

    public static void LogWarning (string className, string methodName, string msg) {
        try {
            if (BraraTix.Instance.isDebuggerOn) {
                Debug.Log (DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss ffff ") + "  WARN  " + className + "  " + methodName + "  " + msg);
            }
        }
        catch (NullReferenceException) {
            Debug.Log (DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss ffff ") + "  WARN  " + className + "  " + methodName + "  " + msg);
        }
    }

    public static void LogError (string className, string methodName, string msg) {
        try {
            if (BraraTix.Instance.isDebuggerOn) {
                Debug.Log (DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss ffff ") + "  ERROR  " + className + "  " + methodName + "  " + msg);
            }
        }
        catch (NullReferenceException) {
            Debug.Log (DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss ffff ") + "  ERROR  " + className + "  " + methodName + "  " + msg);
        }
    }
}
