/*
 * Adds maps in both directions between UndoOperationByTrackDataOutDto and UndoOperationOutDto to
 * the map inherited from UndoOperationOutDtoProfile, whose constructor runs first.
 */
namespace Bralavia.Business.Account.UseCases.Mappers.Profiles
{
  using AutoMapper;
  using Bralavia.Business.Account.Interfaces.Dtos;

  public class UndoOperationByTrackDataOutDtoProfile : UndoOperationOutDtoProfile
  {
    public UndoOperationByTrackDataOutDtoProfile()
    {
      CreateMap<UndoOperationByTrackDataOutDto, UndoOperationOutDto>();
      CreateMap<UndoOperationOutDto, UndoOperationByTrackDataOutDto>();
    }
  }
}
