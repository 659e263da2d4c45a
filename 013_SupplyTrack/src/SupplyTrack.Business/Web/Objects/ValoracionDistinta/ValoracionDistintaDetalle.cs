/*
 * Mutable data holder for one detail row of a ValoracionDistinta, with no behaviour beyond get and
 * set. Both ids and ValorDeterminado start at -1 rather than 0, Anexo starts false, and the string
 * fields start null.
 */
namespace SupplyTrack.Objects
{
public class ValoracionDistintaDetalle
{
	/// <summary>
	/// Starts at -1, so a row whose ids were never assigned reads -1 here and in
	/// idValoracionDistinta, not 0.
	/// </summary>
	protected int idValoracionDistintaDetalle = -1;
	protected int idValoracionDistinta = -1;
	protected string numeracion;
	/// <summary>
	/// A decimal never assigned reads -1, so code summing or comparing values must not treat an
	/// unset row as zero.
	/// </summary>
	protected decimal valorDeterminado = -1;
	protected string mercancias;
    protected string metodoValoracion;
    protected string motivo;
    /// <summary>
    /// Anexo and NumeroAnexo are independent; neither setter changes the other, so a true flag can
    /// sit beside a null number.
    /// </summary>
    protected bool anexo = false;
    protected string numeroAnexo;

	public ValoracionDistintaDetalle()
	{
	}

	public int IdValoracionDistintaDetalle
	{
		get
		{
			return idValoracionDistintaDetalle;
		}
		set
		{
			idValoracionDistintaDetalle = value;
		}
	}

	public int IdValoracionDistinta
	{
		get
		{
			return idValoracionDistinta;
		}
		set
		{
			idValoracionDistinta = value;
		}
	}

	public string Numeracion
	{
		get
		{
			return numeracion;
		}
		set
		{
			numeracion = value;
		}
	}

	public decimal ValorDeterminado
	{
		get
		{
			return valorDeterminado;
		}
		set
		{
			valorDeterminado = value;
		}
	}

	public string Mercancias
	{
		get
		{
			return mercancias;
		}
		set
		{
			mercancias = value;
		}
	}
    public string MetodoValoracion
    {
        get
        {
            return metodoValoracion;
        }
        set
        {
            metodoValoracion = value;
        }
    }

    public string Motivo
    {
        get
        {
            return motivo;
        }
        set
        {
            motivo = value;
        }
    }

    public bool Anexo
    {
        get
        {
            return anexo;
        }
        set
        {
            anexo = value;
        }
    }

    public string NumeroAnexo
    {
        get
        {
            return numeroAnexo;
        }
        set
        {
            numeroAnexo = value;
        }
    }
}
}
