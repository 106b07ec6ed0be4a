/*
 * Maps the domain Account to GetAccountByIdOutDto; the base constructor runs first, so this
 * profile also holds every AccountDtoProfile map.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
    public class AccountByIdOutDtoProfile : AccountDtoProfile
    {
        public AccountByIdOutDtoProfile()
        {
            CreateMap<Domain.Entities.Account, GetAccountByIdOutDto>();
        }
    }
}
