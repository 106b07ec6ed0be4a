/*
 * Registers AutoMapper maps from the account DTOs to their domain types, covering account data,
 * balances, cancellable operations, promotions, player tracking, points, tax and jackpot winner
 * types. Each map relies on AutoMapper's matching of members by name, except the promo credit
 * list, which has a hand-written converter.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using System.Collections.Generic;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Domain.Enums;
  using Bralavia.Business.Account.Interfaces.Dtos;
  using Bralavia.Business.Account.Interfaces.Dtos.Enums;
  using Account = Bralavia.Business.Account.Domain.Entities.Account;
  
  public class AccountProfile : Profile
  {
    public AccountProfile()
    {
      CreateMap<AccountHolderIdTypeDto, AccountHolderIdType>();
      CreateMap<AddressValidationDto, AddressValidation>();
      CreateMap<DocumentDto, Document>();
      CreateMap<StatusDefinitionDto, StatusDefinition>();
      
      // Balance Accounts
      CreateMap<AccountBalanceDto, AccountBalanceBase>()
        .Include<AccountBalanceDto, AccountBalanceEgm>()
        .Include<AccountBalanceDto, AccountBalance>();
      // Include above needs these derived maps to be registered; with them, the AccountBalanceBase
      // map also serves the AccountBalanceEgm and AccountBalance destinations.
      CreateMap<AccountBalanceDto, AccountBalanceEgm>();
      CreateMap<AccountBalanceDto, AccountBalance>();
      
      // Cancellable Operation
      CreateMap<CancellableOperationDto, CancellableOperation>();
      
      // Account
      CreateMap<AccountDto, Account>();
      CreateMap<AccountBlockReasonDto, AccountBlockReason>();
      CreateMap<CancellableDataDto, CancellableData>();
      CreateMap<CreditLineDto, CreditLine>();
      CreateMap<PlaySessionDto, PlaySession>();
      CreateMap<TerminalTypesDto, TerminalTypes>();
      CreateMap<AccountPromoCreditTypeDto, AccountPromoCreditType>();

      // Promos
      CreateMap<List<NumberOfAccountPromoCreditTypeDto>, Dictionary<AccountPromoCreditType, int>>()
        .ConvertUsing((src, dest) =>
        {
          // A null source list gives an empty dictionary rather than null.
          Dictionary<AccountPromoCreditType, int> dict = new Dictionary<AccountPromoCreditType, int>();
          if (src != null)
          {
            foreach (NumberOfAccountPromoCreditTypeDto item in src)
            {
              // Each item's count is keyed by its credit type, so items (type X, 2) and (type Y,
              // 5) give {X: 2, Y: 5}; a second item with a type already added makes Dictionary.Add
              // throw ArgumentException.
              dict.Add(item.AccountPromoCreditType, item.NumberOf);
            }
          }

          return dict;
        });
      
      // Player Tracking
      CreateMap<PlayerTrackingDataDto, PlayerTrackingData>();
      
      // Points
      CreateMap<AccountPointsStatusDto, AccountPointsStatus>();

      // Tax Account
      CreateMap<TaxApplyTypeDto, TaxApplyType>();
      
      // Jackpot Winner
      CreateMap<TypeSiteJackpotWinnerDto, TypeSiteJackpotWinner>();
      
    
    }
  }
}
