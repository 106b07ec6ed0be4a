/*
 * Registers an AutoMapper map that turns a CheckOpenedPlaySessionExternalResponse into a
 * CheckOpenedPlaySessionExternalOutDto, copying members whose names match by convention.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class CheckOpenedPlaySessionExternalOutIDtoProfile : Profile
    {
        public CheckOpenedPlaySessionExternalOutIDtoProfile()
        {
            CreateMap<CheckOpenedPlaySessionExternalResponse, CheckOpenedPlaySessionExternalOutDto>();
        }
    }
}
