using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Interfaces
{
    /// <summary>
    /// Interface defining the contact information of a person.
    /// </summary>
    public interface IContactInfo
    {
        /// <summary>
        /// The contract exposes only getters, so callers cannot change contact data through it.
        /// </summary>
        Name Name { get; }
        Address Address { get; }
        string PhoneNumber { get; }
        string Email { get; }
    }

}//end namespace
