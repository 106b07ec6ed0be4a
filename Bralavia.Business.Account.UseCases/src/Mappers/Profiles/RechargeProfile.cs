/*
 * Registers the DTO-to-domain maps for recharge input: RechargeInDto becomes Recharge, with maps
 * alongside it for junkets logic and error codes, account balance, user type, cashier session,
 * cash desk draw participation, transaction, bank and currency exchange types, and operation
 * codes, all paired by member name.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Domain.Enums;
  using Bralavia.Business.Account.Interfaces.Dtos;
  using Bralavia.Business.Account.Interfaces.Dtos.Enums;
  using Bralavia.Business.Common.Domain.Enums;

  public class RechargeProfile : Profile
    {
        public RechargeProfile()
        {
          // JunketsBusinessLogic
          CreateMap<JunketsErrorCodeDto, JunketsErrorCode>();
          CreateMap<JunketsBusinessLogicDto, JunketsBusinessLogic>();

          // Account
          CreateMap<AccountBalanceDto, AccountBalance>();

          // CashierInfoSession
          CreateMap<UserTypeDto, UserType>();
          // The target is the Common domain's CashierSessionInfo, written out in full.
          CreateMap<CashierSessionInfoDto, Bralavia.Business.Common.Domain.Entities.CashierSessionInfo>();
          CreateMap<ParticipateInCashDeskDrawDto, ParticipateInCashDeskDraw>();
          CreateMap<TransactionTypeDto, TransactionType>();
          CreateMap<CurrencyExchangeSubTypeDto, CurrencyExchangeSubType>();
          CreateMap<BankTransactionDataDto, BankTransactionData>();

          // CurrencyExchange
          CreateMap<CurrencyExchangeTypeDto, CurrencyExchangeType>();
          CreateMap<CurrencyExchangeResultDto, CurrencyExchangeResult>();

          // Operation Code
          CreateMap<OperationCodeDto, Domain.Enums.OperationCode>();

          // RechargeIn
          CreateMap<RechargeInDto, Recharge>();
        }
    }
}
