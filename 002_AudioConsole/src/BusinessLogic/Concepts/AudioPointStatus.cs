/*
 * Response status of an audio point; Init is -32767, one above Int16.MinValue.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    public enum AudioPointStatus
    {
        Init = Int16.MinValue + 1,
        Heard = 1,
        NoResponse = 3,
        DidNotTest = 5
    }
}
