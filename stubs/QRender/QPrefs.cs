// Stand-in for the native engine's preferences (see QDocument.cs).
using System;

/// <summary>
/// The program's preferences. dataFolder is the folder of the user's files (library, gradients):
/// the GROBOT_DATA environment variable, else Grobot in the user's documents folder.
/// </summary>
public unsafe struct QPrefs
{
    public fixed char dataFolder[260];
    // Preferences (GBPrefs); all off in new preferences, unless saved ones are taken (Module1.NewPrefs).
    public bool ExcludeGeometry;
    public bool bCheckUpdates;
    public bool UseGDIList;
    public bool UseTemplate;
}
