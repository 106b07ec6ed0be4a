/*
 * Registers an AutoMapper map that turns a CheckOpenedPlaySessionInternalResponse into a
 * CheckOpenedPlaySessionInternalOutDto, copying members whose names match by convention.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class CheckOpenedPlaySessionInternalOutDtoProfile : Profile
    {
        public CheckOpenedPlaySessionInternalOutDtoProfile()
        {
            CreateMap<CheckOpenedPlaySessionInternalResponse, CheckOpenedPlaySessionInternalOutDto>();
        }
    }
}
