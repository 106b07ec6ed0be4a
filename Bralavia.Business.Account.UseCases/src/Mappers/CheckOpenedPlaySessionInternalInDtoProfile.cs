/*
 * Registers an AutoMapper map that builds a CheckOpenedPlaySessionInternalRequest from a
 * CheckOpenedPlaySessionInternalInDto, filling destination members from same-named source members.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class CheckOpenedPlaySessionInternalInDtoProfile : Profile
    {
        public CheckOpenedPlaySessionInternalInDtoProfile()
        {
            CreateMap<CheckOpenedPlaySessionInternalInDto, CheckOpenedPlaySessionInternalRequest>();
        }
    }
}
