/*
 * Registers the domain-to-DTO maps for recharge output: RechargeOutputParameters becomes
 * RechargeOutDto, alongside maps for draw configuration, account balance, tax, TITO terminal type
 * and ticket status, ticket, cash prize mode, and recharge result and error code types.
 * RechargeByTrackDataOutDtoProfile derives from this class, so every map here is part of that
 * profile too.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Domain.Enums;
  using Bralavia.Business.Account.Interfaces.Dtos;
  using Bralavia.Business.Account.Interfaces.Dtos.Enums;

  public class RechargeOutDtoProfile : Profile
  {
    public RechargeOutDtoProfile()
    {
      CreateMap<DrawConfiguration, DrawConfigurationDto>();
      CreateMap<AccountBalance, AccountBalanceDto>();
      CreateMap<CountRTaxes, CountRTaxesDto>();
      CreateMap<TitoTerminalType, TitoTerminalTypeDto>();
      CreateMap<TitoTicketStatus, TitoTicketStatusDto>();
      CreateMap<Domain.Entities.Ticket, TicketDto>();
      CreateMap<TaxParameter, TaxParameterDto>();
      CreateMap<OutCashPrizeMode, OutCashPrizeModeDto>();
      CreateMap<RechargeResult, RechargeResultDto>();
      CreateMap<RechargeErrorCode, RechargeErrorCodeDto>();

      CreateMap<RechargeOutputParameters, RechargeOutDto>();
    }
  }
}
