/*
 * Holds one undo option, pairing an operation code and a cashier form functionality with a
 * description.
 */
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Common.Domain.Enums;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class UndoOperationCodeTypes
    {
        public OperationCode CodeOperation { get; set; }
        public string Description { get; set; }
        public CashierFormFuncionality CashierFormFuncionality { get; set; }

        /// <summary>
        /// The parameterless constructor allows the object to be built with an object initializer.
        /// </summary>
        public UndoOperationCodeTypes() { }

        /// <summary>
        /// The description is the last argument, although it is declared before the functionality
        /// property.
        /// </summary>
        public UndoOperationCodeTypes(OperationCode codeOperation, CashierFormFuncionality cashierFormFuncionality, string description)
        {
            CodeOperation = codeOperation;
            CashierFormFuncionality = cashierFormFuncionality;
            Description = description;
        }
    }
}
