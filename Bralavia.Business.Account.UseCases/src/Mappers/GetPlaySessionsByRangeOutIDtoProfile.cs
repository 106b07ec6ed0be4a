/*
 * Registers an AutoMapper map that turns a PlaySessionsByRange result into a
 * GetPlaySessionsByRangeOutDto by matching member names.
 */
using AutoMapper;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;

namespace Bralavia.Business.Account.UseCases.Mappers
{
    public class GetPlaySessionsByRangeOutIDtoProfile : Profile
    {
        public GetPlaySessionsByRangeOutIDtoProfile()
        {
            CreateMap<PlaySessionsByRange, GetPlaySessionsByRangeOutDto>();
        }
    }
}
