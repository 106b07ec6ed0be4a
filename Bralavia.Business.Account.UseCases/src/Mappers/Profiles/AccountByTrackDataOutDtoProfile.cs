/*
 * Adds two-way maps between GetAccountByTrackDataOutDto and GetAccountByIdOutDto on top of the
 * inherited Account and AccountDtoProfile maps, which both base constructors register first.
 */
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
    public class AccountByTrackDataOutDtoProfile : AccountByIdOutDtoProfile
    {
        public AccountByTrackDataOutDtoProfile()
        {
            CreateMap<GetAccountByTrackDataOutDto, GetAccountByIdOutDto>();
            CreateMap<GetAccountByIdOutDto, GetAccountByTrackDataOutDto>();
        }
    }
}
