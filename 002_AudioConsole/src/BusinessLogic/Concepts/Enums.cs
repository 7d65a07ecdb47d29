/*
 * Declares a class with no members in the concepts namespace.
 */
using Quadetor;


namespace AudioConsole.BusinessLogic.Concepts
{
    public class Enums
    {
    }
}
