using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Common.UseCases.Interfaces
{
    public interface IValidator
    {
        /// <summary>
        /// Runs the checks; false when one failed, ErrorMessage then telling which.
        /// </summary>
        bool Validate();

        MessageError ErrorMessage { get; }
        bool IsValid { get; }
    }
}
