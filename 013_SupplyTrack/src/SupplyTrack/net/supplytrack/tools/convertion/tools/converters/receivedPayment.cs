/*
 * Parses a fixed-width payment file into request and response records. The constructor first
 * checks the file name's pattern and reports problems to the ResultMessages output without
 * stopping. It then reads the stream line by line, cutting each trimmed line into fields with
 * takeString, takeInteger and takeDecimal. With isPECEactive, the file-name type letter and the
 * line length choose the record kind; otherwise a two-character register prefix does. GetRFCs and
 * GetIdPedimentos then collect distinct values from the parsed Requests and Responses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Brimelor.Shared.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.FileFormats
{
  public class PaymentFile
  {
    public PaymentFileType FileType;
    public string PatenteAgenteAduanal;
    public int Consecutive;
    public int JulianDay;
    /// <summary>
    /// Filled by the constructor in file order; readonly fixes the list instance, while its
    /// contents stay mutable.
    /// </summary>
    public readonly List<PaymentFileRequest> Requests = new List<PaymentFileRequest>();
    public readonly List<PaymentFileResponse> Responses = new List<PaymentFileResponse>();
    /// <summary>
    /// Set to true as soon as a response header line is met in either layout, even if parsing that
    /// line then fails.
    /// </summary>
    public bool ContainsRegister30 = false;

    /// <summary>
    /// Works in a single pass. A parse failure inside a line's try block is reported through
    /// output, and later lines are still read.
    /// </summary>
    public PaymentFile(string fileName, StreamReader content, ResultMessages output, bool isPECEactive)
    {
      string name;

      // A null or empty fileName skips every name check, leaving FileType, PatenteAgenteAduanal,
      // Consecutive and JulianDay at their defaults. The expected name has 12 characters: for
      // example, E1234001.123 gives a Request, patente 1234, consecutive 1 and julian day 123.
      if (!string.IsNullOrEmpty(fileName))
      {
        // Only the name part is checked, so directory components in fileName do not shift the
        // positions.
        name = Path.GetFileName(fileName);

        if (name.Length > 0)
        {
          // The type letter is matched case-insensitively; any other letter only warns and leaves
          // FileType at its default.
          if (name[0] == 'E' || name[0] == 'e')
            FileType = PaymentFileType.Request;
          else if (name[0] == 'A' || name[0] == 'a')
            FileType = PaymentFileType.Response;
          else
            output.AddWarning("unknown file type '" + name[0] + "'");
        }
        else
          output.AddWarning("type expected in file name");

        if (name.Length >= 5)
        {
          // Characters 2 to 5 are stored even when they are not digits; the regex check only adds
          // a warning.
          PatenteAgenteAduanal = name.Substring(1, 4);

          if (!System.Text.RegularExpressions.Regex.IsMatch(PatenteAgenteAduanal, "^[0-9]{4}$"))
            output.AddWarning("invalid patente '" + PatenteAgenteAduanal + "'");
        }
        else
          output.AddWarning("patente expected in file name");

        // A failed int.Parse is reported as an error, but parsing goes on and Consecutive stays 0.
        if (name.Length >= 8)
          try
          {
            Consecutive = int.Parse(name.Substring(5, 3));
          }
          catch
          {
            output.AddError("invalid file consecutive number '" + name.Substring(5, 3) + "'");
          }
        else
          output.AddWarning("consecutive number expected in file name");

        if (name.Length >= 9)
        {
          if (name[8] != '.')
            output.AddWarning("a dot was expected in the file name instead of '" + name[8] + "'");
        }
        else
          output.AddWarning("dot expected in file name");

        if (name.Length >= 12)
          try
          {
            JulianDay = int.Parse(name.Substring(9, 3));
          }
          catch
          {
            output.AddError("invalid julian day '" + name.Substring(9, 3) + "'");
          }
        else
          output.AddWarning("julian day expected in file name");

        // Each check above is length-based, so a longer name such as E1234001.1234 passes them all
        // and is flagged only here.
        if (name.Length != 12)
          output.AddWarning("invalid file name length");
      }

      // Hold the latest header of each kind; detail lines attach to whichever request or response
      // header was read last, so details must follow their header.
      PaymentFileRequest requesth = null;
      PaymentFileResponse responseh = null;

      for (string record = content.ReadLine(); record != null; record = content.ReadLine())
      {
        // The line is trimmed before slicing, so field positions count from its first non-blank
        // character.
        StringBuilder builder = new StringBuilder(record.Trim());

        // Blank and all-space lines are skipped.
        if (builder.Length > 0)
        {
          if (isPECEactive)
          {
            // In this layout FileType, taken from the file name, decides how every line is read; a
            // FileType that is neither Request nor Response leaves the lines unread.
            if (FileType == PaymentFileType.Request)
            {
              try
              {
                requesth = new PaymentFileRequest();
                requesth.Banco = takeString(5, builder); //REG102
                requesth.LineaCaptura = takeString(20, builder); 
                requesth.Aduana = takeString(3, builder);
                requesth.PatenteAduanal = takeString(8, builder);
                requesth.NumeroDocumento = takeString(7, builder);
                requesth.RfcContribuyente = takeString(13, builder);
                requesth.IdCuentaBancaria = takeString(5, builder);
                // The fields total 75 characters (5+20+3+8+7+13+5+14). A non-numeric amount makes
                // decimal.Parse throw, so the line is reported and not added.
                requesth.ImporteLineaCaptura = takeDecimal(14, builder);

                Requests.Add(requesth);
              }
              catch (Exception e)
              {
                output.AddError("request header line error: " + e.Message);
              }
            }
            else if (FileType == PaymentFileType.Response)
            {
              // Headers and detail lines are told apart by length. A header spans 125 characters
              // (5+20+3+8+7+13+5+14+8+8+14+20), while a detail spans 78 (25+3+8+7+32+3), so
              // anything longer than 78 is read as a header.
              if (builder.Length > 78)
              {
                try
                {
                  ContainsRegister30 = true;

                  responseh = new PaymentFileResponse(); //REG103

                  responseh.Banco = takeString(5, builder);
                  responseh.LineaCaptura = takeString(20, builder);
                  responseh.Aduana = takeString(3, builder);
                  responseh.PatenteAduanal = takeString(8, builder);
                  responseh.NumeroDocumento = takeString(7, builder);
                  responseh.RfcContribuyente = takeString(13, builder);
                  responseh.IdCuentaBancaria = takeString(5, builder);
                  responseh.ImporteLineaCaptura = takeString(14, builder);
                  // The payment time is an eight-character ddMMyyyy date followed by eight
                  // characters parsed as a TimeSpan, such as 10:30:00, which is added to that
                  // date.
                  responseh.FechaPago = DateTime.ParseExact(takeString(8, builder), "ddMMyyyy", CultureInfo.CurrentCulture).Add(TimeSpan.Parse(takeString(8, builder)));
                  responseh.NumeroOperacionBancaria = takeString(14, builder);
                  responseh.TransaccionSAT = takeString(20, builder);

                  Responses.Add(responseh);
                }
                catch (Exception e)
                {
                  output.AddError("request header line error: " + e.Message);
                }
              }
              else
              {
                try
                {
                  PaymentFileResponseDetail detail = new PaymentFileResponseDetail(); //REG104
                  // This span and the later 32 characters are read and discarded only to advance
                  // to the fields that are kept.
                  takeString(25, builder);
                  detail.Aduana = takeString(3, builder);
                  detail.PatenteAduanal = takeString(8, builder);
                  detail.NumeroDocumento = takeString(7, builder);
                  takeString(32, builder);
                  detail.CausaRechazo = takeString(3, builder);

                  responseh.Details.Add(detail);
                }
                catch (Exception e)
                {
                  output.AddError("request header line error: " + e.Message);
                }
              }
            }
          }
          else
          {
            // Outside PECE, the first two characters select the record kind and FileType is not
            // consulted; an unknown code only adds a warning.
            string registerType = takeString(2, builder);

            if (registerType.Equals("10"))
            {
              try
              {
                requesth = new PaymentFileRequest();
                requesth.Banco = takeString(2, builder); //3-4
                requesth.Aduana = takeString(2, builder); //5-6
                requesth.PatenteAduanal = takeString(4, builder); //7-10
                requesth.NumeroDocumento = takeString(7, builder); //11-17
                requesth.ClaseDocumento = takeString(3, builder); //18-20
                requesth.TipoOperacion = takeInteger(1, builder); //21
                requesth.RfcContribuyente = takeString(13, builder); //22-34
                requesth.IdCuentaBancaria = takeString(5, builder); //35-39
                // The header fields take 49 characters after the prefix (2+2+4+7+3+1+13+5+12). A
                // non-numeric operation type or amount throws, so the header is not added to
                // Requests.
                requesth.ImporteTotalPedimento = takeDecimal(12, builder); //40

                Requests.Add(requesth);
              }
              catch (Exception e)
              {
                output.AddError("request header line error: " + e.Message);
              }
            }
            else if (registerType.Equals("20"))
            {
              // A 20 line before any 10 line has no header to join and only adds a warning.
              if (requesth != null)
              {
                try
                {
                  PaymentFileRequestDetail detail = new PaymentFileRequestDetail();
                  // The detail fields take 21 characters after the prefix: a six-digit key, a
                  // three-digit payment form and a twelve-character amount.
                  detail.ClaveImpuesto = takeInteger(6, builder);
                  detail.FormaPago = takeInteger(3, builder);
                  detail.Importe = takeDecimal(12, builder);

                  requesth.Details.Add(detail);
                }
                catch (Exception e)
                {
                  output.AddError("request detail line error: " + e.Message);
                }
              }
              else
                output.AddWarning("request register expected");
            }
            else if (registerType.Equals("30"))
            {
              try
              {
                // The register 30 fields take 65 characters after the prefix
                // (2+4+7+13+2+10+10+8+8+1).
                ContainsRegister30 = true;

                responseh = new PaymentFileResponse();

                responseh.Aduana = takeString(2, builder);
                responseh.PatenteAduanal = takeString(4, builder);
                responseh.NumeroDocumento = takeString(7, builder);
                responseh.RfcContribuyente = takeString(13, builder);
                responseh.PuntoOrigen = takeInteger(2, builder);
                responseh.NumeroOperacionBancaria = takeString(10, builder);
                responseh.FirmaElectronicaBancaria = takeString(10, builder);
                responseh.FechaPago = DateTime.ParseExact(takeString(8, builder), "ddMMyyyy", CultureInfo.CurrentCulture).Add(TimeSpan.Parse(takeString(8, builder)));
                responseh.Turno = takeString(1, builder);

                Responses.Add(responseh);
              }
              catch (Exception e)
              {
                output.AddError("response header line error: " + e.Message);
              }
            }
            else if (registerType.Equals("40"))
            {
              // As with 20 lines, a 40 line needs an earlier 30 header; otherwise it only adds a
              // warning.
              if (responseh != null)
              {
                try
                {
                  PaymentFileResponseDetail detail = new PaymentFileResponseDetail();

                  detail.Aduana = takeString(2, builder);
                  detail.PatenteAduanal = takeString(4, builder);
                  detail.NumeroDocumento = takeString(7, builder);
                  detail.CausaRechazo = takeString(3, builder);

                  responseh.Details.Add(detail);
                }
                catch (Exception e)
                {
                  output.AddError("response detail line error: " + e.Message);
                }
              }
              else
                output.AddWarning("response register expected");
            }
            else
            {
              output.AddWarning("invalid register type: " + registerType);
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns each RfcContribuyente once, requests first and then responses, in order of first
    /// appearance. The Contains check makes the cost grow with the square of the record count.
    /// </summary>
    public IList<string> GetRFCs()
    {
      List<string> rfcs = new List<string>();

      foreach (PaymentFileRequest request in this.Requests)
        if (!rfcs.Contains(request.RfcContribuyente))
          rfcs.Add(request.RfcContribuyente);

      foreach (PaymentFileResponse response in this.Responses)
        if (!rfcs.Contains(response.RfcContribuyente))
          rfcs.Add(response.RfcContribuyente);

      return rfcs;
    }

    /// <summary>
    /// Queries matching records for each parsed request and response by NumeroDocumento,
    /// PatenteAduanal and Aduana, passing the other three filters as null. It returns each
    /// IdPrepedimento once, in order of first match. It runs one query per record under
    /// LoginInfo.CurrentLoginInfo rather than a passed-in login.
    /// </summary>
    public IList<int> GetIdPedimentos()
    {
      List<int> ids = new List<int>();

      PedimentoBLL pedimentoBLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
      IList<Pedimento> pedimentos;
      Pedimento pedimento;

      foreach (PaymentFileRequest request in this.Requests)
      {
        pedimentos = pedimentoBLL.SelectPedimentoByNumeroPatenteAduana(request.NumeroDocumento, request.PatenteAduanal, request.Aduana, null, null, null);

        foreach (Pedimento p in pedimentos)
        {
          pedimento = p;

          if (!ids.Contains(pedimento.IdPrepedimento))
            ids.Add(pedimento.IdPrepedimento);
        }
      }

      foreach (PaymentFileResponse response in this.Responses)
      {
        pedimentos = pedimentoBLL.SelectPedimentoByNumeroPatenteAduana(response.NumeroDocumento, response.PatenteAduanal, response.Aduana, null, null, null);

        foreach (Pedimento p in pedimentos)
        {
          pedimento = p;

          if (!ids.Contains(pedimento.IdPrepedimento))
            ids.Add(pedimento.IdPrepedimento);
        }
      }

      return ids;
    }

    public void GetRegisterTypes()
    {
    }

    /// <summary>
    /// Removes up to length characters from the front of builder and returns them trimmed, so
    /// fields are consumed left to right. A short line yields short or empty fields instead of
    /// throwing. For example, with builder "AB  12XY", takeString(4) returns "AB" and leaves
    /// "12XY".
    /// </summary>
    private static string takeString(int length, StringBuilder builder)
    {
      StringBuilder token = new StringBuilder();

      for (int i = 0; i < length && builder.Length > 0; i++)
      {
        token.Append(builder[0]);
        builder.Remove(0, 1);
      }

      return token.ToString().Trim();
    }

    /// <summary>
    /// Throws FormatException on an empty or non-numeric field, as happens when a line is too short
    /// to reach it; callers rely on their try blocks to report this.
    /// </summary>
    private static int takeInteger(int length, StringBuilder builder)
    {
      string token = takeString(length, builder);
      return int.Parse(token);
    }

    /// <summary>
    /// Works like takeInteger; decimal.Parse reads the separator from the current culture.
    /// </summary>
    private static decimal takeDecimal(int length, StringBuilder builder)
    {
      string token = takeString(length, builder);
      return decimal.Parse(token);
    }
  }

  /// <summary>
  /// One request header. The PECE layout fills LineaCaptura and ImporteLineaCaptura, and the other
  /// layout fills ClaseDocumento, TipoOperacion and ImporteTotalPedimento; fields a layout skips
  /// keep their defaults.
  /// </summary>
  public class PaymentFileRequest
  {
    public string Banco;
    public string LineaCaptura;
    public string Aduana;
    public string PatenteAduanal;
    public string NumeroDocumento;
    public string ClaseDocumento;
    public int TipoOperacion;
    public string RfcContribuyente;
    public string IdCuentaBancaria;
    public decimal ImporteLineaCaptura;
    public decimal ImporteTotalPedimento;

    public readonly List<PaymentFileRequestDetail> Details = new List<PaymentFileRequestDetail>();
  }

  /// <summary>
  /// One amount line under a request, read only from register 20 lines.
  /// </summary>
  public class PaymentFileRequestDetail
  {
    public int ClaveImpuesto;
    public int FormaPago;
    public decimal Importe;
  }

  /// <summary>
  /// One response header whose filled fields depend on the layout. ImporteLineaCaptura is kept as
  /// text here, unlike the request's decimal.
  /// </summary>
  public class PaymentFileResponse
  {
    public string Banco;
    public string LineaCaptura;
    public string Aduana;
    public string PatenteAduanal;
    public string NumeroDocumento;
    public string RfcContribuyente;
    public string IdCuentaBancaria;
    public string ImporteLineaCaptura;
    public int PuntoOrigen;
    public string NumeroOperacionBancaria;
    public string FirmaElectronicaBancaria;
    public DateTime FechaPago;
    public string Turno;
    public string TransaccionSAT;

    public readonly List<PaymentFileResponseDetail> Details = new List<PaymentFileResponseDetail>();
  }

  /// <summary>
  /// One line under a response, read from a register 40 line or a short PECE response line; only
  /// these four fields are kept.
  /// </summary>
  public class PaymentFileResponseDetail
  {
    public string Aduana;
    public string PatenteAduanal;
    public string NumeroDocumento;
    public string CausaRechazo;
  }
}
