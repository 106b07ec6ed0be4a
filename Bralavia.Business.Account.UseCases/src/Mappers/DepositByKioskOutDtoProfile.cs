/*
 * Registers an AutoMapper map that turns a DepositByKioskResponse into a DepositByKioskOutDto by
 * matching member names.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class DepositByKioskOutDtoProfile : Profile
    {
        public DepositByKioskOutDtoProfile()
        {
            CreateMap<DepositByKioskResponse, DepositByKioskOutDto>();
        }
    }
}
