/*
 * Identifies the ear a result belongs to: Left is 0, Right is 1.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum Ear { Left=0, Right }
    
}
