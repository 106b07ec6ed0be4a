namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;
    using Bralavia.Business.Common.Domain.Entities;

    /// <summary>
    /// A single account movement. A value of -1 in an id field means the id has not been assigned
    /// yet.
    /// </summary>
    public class AccountOperationsOperation
    {
        public long OperationId { get; set; }
        public long AccountId { get; set; }
        /// <summary>
        /// Tipo de movimiento de cuenta
        /// </summary>
        public OperationCode Code { get; set; }
        /// <summary>
        /// Identificador de la caja en la que se realiza el movimiento
        /// </summary>
        public long CashierSessionId { get; set; }
        /// <summary>
        /// Identificador de la tarjeta 
        /// </summary>
        public long MbAccountId { get; set; }
        /// <summary>
        /// Cantidad total de depósito/retirada en el movimiento de caja del cliente
        /// </summary>
        public Currency Amount { get; set; }
        /// <summary>
        /// Cantidad retirada del saldo recargable
        /// </summary>
        public Currency Redeemable { get; set; }
        /// <summary>
        /// Cantidad retirada del saldo no recargable 
        /// </summary>
        public Currency NonRedemable { get; set; }
        /// <summary>
        /// Cantidad total retirada de los saldos no recargables para un desglose de la retirada 
        /// </summary>
        public Currency NonRedemable2 { get; set; }
        /// <summary>
        /// Cantidad de dinero que se ha reservado en la cuenta
        /// </summary>
        public Currency WonLock { get; set; }
        /// <summary>
        /// Identificador de la promoción utilizada en el depósito o en una devolución
        /// </summary>
        public long PromoId { get; set; }
        /// <summary>
        /// Cantidad del depósito o devolución
        /// </summary>
        public Currency PromoRedeemable { get; set; }
        /// <summary>
        /// Cantidad de créditos retirados del saldo no recargable que han sido
        /// utilizados en un depósito (normalmente se ponen a 0)
        /// </summary>
        public Currency PromoNonRedeemable { get; set; }
        /// <summary>
        /// Un campo entero que se puede utilizar para almacenar los datosadicionales de una operación
        /// </summary>
        public long OperationData { get; set; }
        public bool AutomaticallyPrinted { get; set; }
        /// <summary>
        /// Indica si un movimiento ha sido deshecho
        /// </summary>
        public UndoStatus UndoStatus { get; set; }
        /// <summary>
        /// Identificador del movimiento que ha sido undone en caso de que es un movimiento de undo
        /// </summary> 
        public long UndoOperationId { get; set; }
        /// <summary>
        /// UserId is not initialized in the constructor, so it stays 0 rather than -1 until it is
        /// set.
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// Ids start at -1 so an unsaved operation cannot be mistaken for a stored one with id 0.
        /// The listed amounts start at zero through a conversion from decimal; the other Currency
        /// fields keep their default.
        /// </summary>
        public AccountOperationsOperation()
        {
            UndoStatus = UndoStatus.None;
            UndoOperationId = -1;
            OperationId = -1;
            AccountId = -1;
            CashierSessionId = -1;
            Amount = decimal.Zero;
            PromoRedeemable = decimal.Zero;
            PromoNonRedeemable = decimal.Zero;
        }
    }
}
