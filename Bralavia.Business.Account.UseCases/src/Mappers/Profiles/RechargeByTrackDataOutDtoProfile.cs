/*
 * Adds maps in both directions between RechargeByTrackDataOutDto and RechargeOutDto to all maps of
 * RechargeOutDtoProfile, whose constructor runs first.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using Bralavia.Business.Account.Interfaces.Dtos;

  public class RechargeByTrackDataOutDtoProfile : RechargeOutDtoProfile
  {
    public RechargeByTrackDataOutDtoProfile()
    {
      CreateMap<RechargeByTrackDataOutDto, RechargeOutDto>();
      CreateMap<RechargeOutDto, RechargeByTrackDataOutDto>();
    }
  }
}
