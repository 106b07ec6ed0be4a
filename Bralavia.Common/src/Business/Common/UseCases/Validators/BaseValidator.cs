using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Common.UseCases.Validators
{
    public abstract class BaseValidator : IValidator
    {
        public MessageError ErrorMessage { get; protected set; }

        /// <summary>
        /// True while no error message is set.
        /// </summary>
        public bool IsValid => ErrorMessage == null;

        public abstract bool Validate();
    }
}
