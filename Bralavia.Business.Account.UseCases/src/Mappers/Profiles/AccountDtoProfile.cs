/*
 * Registers the shared AutoMapper maps from account domain types and enums to their DTO
 * counterparts, matched by member name. Profiles deriving from this class reuse these maps because
 * their constructors run this one first. Account balances map through a base-type map that
 * dispatches on the runtime subtype, and the promo-credit count dictionary is flattened into a
 * list by a hand-written converter.
 */
using AutoMapper;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;

namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
    public class AccountDtoProfile : Profile
    {
        public AccountDtoProfile()
        {
            CreateMap<AccountHolderIdType, AccountHolderIdTypeDto>();
            CreateMap<AddressValidation, AddressValidationDto>();
            CreateMap<Document, DocumentDto>();
            CreateMap<StatusDefinition, StatusDefinitionDto>();
            // When the source is declared as AccountBalanceBase, Include makes AutoMapper pick the
            // map for the runtime type, so an AccountBalanceEgm or AccountBalance instance uses
            // its own map below rather than only the base members.
            CreateMap<AccountBalanceBase, AccountBalanceDto>()
                .Include<AccountBalanceEgm, AccountBalanceDto>()
                .Include<Domain.Entities.AccountBalance, AccountBalanceDto>();
            CreateMap<AccountBalanceEgm, AccountBalanceDto>();
            CreateMap<Domain.Entities.AccountBalance, AccountBalanceDto>();
            CreateMap<CancellableOperation, CancellableOperationDto>();
            CreateMap<Domain.Entities.Account, AccountDto>();
            CreateMap<AccountBlockReason, AccountBlockReasonDto>();
            CreateMap<CancellableData, CancellableDataDto>();
            CreateMap<CreditLine, CreditLineDto>();
            CreateMap<PlaySession, PlaySessionDto>();
            CreateMap<TerminalTypes, TerminalTypesDto>();
            CreateMap<AccountPromoCreditType, AccountPromoCreditTypeDto>();
            // Builds a fresh list and ignores any existing destination; a null dictionary yields
            // an empty list, and {A: 2, B: 5} yields two entries with NumberOf 2 and 5, in the
            // dictionary's enumeration order.
            CreateMap<Dictionary<AccountPromoCreditType, int>, List<NumberOfAccountPromoCreditTypeDto>>().ConvertUsing((src, dest) => {
                var promoCredits = new List<NumberOfAccountPromoCreditTypeDto>();
                
                if(src != null)
                {
                    foreach (var promoCredit in src)
                    {
                        promoCredits.Add(new NumberOfAccountPromoCreditTypeDto
                        {
                            AccountPromoCreditType = promoCredit.Key,
                            NumberOf = promoCredit.Value
                        });
                    }
                }

                return promoCredits;
            });
            CreateMap<PlayerTrackingData, PlayerTrackingDataDto>();
            CreateMap<AccountPointsStatus, AccountPointsStatusDto>();
            CreateMap<TaxApplyType, TaxApplyTypeDto>();
            CreateMap<TypeSiteJackpotWinner, TypeSiteJackpotWinnerDto>();
        }
    }
}
