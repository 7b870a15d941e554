/* Stand-in for the Android native dialog plugin: the dialog is written to the console. */
using System;

public class AndroidMessage {

    /*
     * Show a dialog with a title and a message.
     */
    public static void Create(string title, string message)
    {
        Console.WriteLine(title + ": " + message);
    }
}
