using System;
using System.Collections.Generic;
using Bralavia.Logger;
using Bralavia.Taxes.Application.BusinessLayer.Split;
using Bralavia.Taxes.Application.Controllers.Interfaces;

namespace Bralavia.Taxes.Application.Controllers
{
  public class SplitController : ISplitController
  {
    public SplitBusinessLogic SplitBusinessLogic { get; private set; }

    /// <summary>
    /// The logger is the shared one; the split logic logs through Log's static members.
    /// </summary>
    public SplitController(Log Logger)
    {
      SplitBusinessLogic = new SplitBusinessLogic();
    }
  }
}

namespace Bralavia.Taxes.Application.Controllers.Interfaces
{
  public interface ISplitController
  {
    SplitBusinessLogic SplitBusinessLogic { get; }
  }
}

namespace Bralavia.Taxes.Application.BusinessLayer.Split
{
  using Bralavia.Taxes.Application.BusinessLayer.Split.Dtos;
  using WELVOLIA.Common;

  /// <summary>
  /// Reads how a redeem is split: the taxes on the prize part.
  /// </summary>
  public class SplitBusinessLogic
  {
    /// <summary>
    /// The taxes Cashier/Tax.OnPrize.N.Pct above 0 (with their names Tax.OnPrize.N.Name),
    /// N = 1, 2, ... up to the first one not set.
    /// </summary>
    public ResponseDto<TypeSplitsDto> ReadSplitParameters()
    {
      ResponseDto<TypeSplitsDto> _response;
      String _pct;
      Decimal _pct_value;

      _response = new ResponseDto<TypeSplitsDto>();
      _response.DataOut = new TypeSplitsDto();

      try
      {
        for (Int32 _idx = 1; ; _idx++)
        {
          _pct = GeneralParam.GetString("Cashier", "Tax.OnPrize." + _idx + ".Pct", null);
          if (String.IsNullOrEmpty(_pct))
          {
            break;
          }

          _pct_value = GeneralParam.GetDecimal("Cashier", "Tax.OnPrize." + _idx + ".Pct", 0);
          if (_pct_value > 0)
          {
            _response.DataOut.TaxesOnPrize.Add(new TaxOnPrizeDto()
            {
              Index = _idx,
              Name = GeneralParam.GetString("Cashier", "Tax.OnPrize." + _idx + ".Name", "Tax" + _idx),
              Pct = _pct_value
            });
          }
        }
        _response.Success = true;
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
        _response.Success = false;
      }

      return _response;
    }
  }
}

namespace Bralavia.Taxes.Application.BusinessLayer.Split.Dtos
{
  public class ResponseDto<T>
  {
    public Boolean Success { get; set; }
    public T DataOut { get; set; }
  }

  /// <summary>
  /// The split parameters of a redeem: the taxes on its prize part.
  /// </summary>
  public class TypeSplitsDto
  {
    public List<TaxOnPrizeDto> TaxesOnPrize { get; set; }

    public TypeSplitsDto()
    {
      TaxesOnPrize = new List<TaxOnPrizeDto>();
    }
  }

  public class TaxOnPrizeDto
  {
    public Int32 Index { get; set; }
    public String Name { get; set; }
    public Decimal Pct { get; set; }
  }
}
