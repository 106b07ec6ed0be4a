/*
 * Validate only clears any earlier error and returns IsValid, without checking any other data.
 */
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class GetAccountByIdValidator : BaseValidator
    {
        public override bool Validate()
        {
            ErrorMessage = null;

            return IsValid;
        }
    }
}
