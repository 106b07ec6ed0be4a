namespace Bralavia.Drawings.Application.BusinessLayer.Dtos
{
  /// <summary>
  /// A draw offered with a promotion.
  /// </summary>
  public class DrawOfferDto
  {
  }
}
