/*
 * Registers the one map that turns the domain OutputUndoOperation into UndoOperationOutDto;
 * UndoOperationByTrackDataOutDtoProfile derives from this class and inherits the map.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Domain.Enums;
  using Bralavia.Business.Account.Interfaces.Dtos;
  using Bralavia.Business.Account.Interfaces.Dtos.Enums;

  public class UndoOperationOutDtoProfile : Profile
  {
    public UndoOperationOutDtoProfile()
    {
      CreateMap<OutputUndoOperation, UndoOperationOutDto>();
    }
  }
}
