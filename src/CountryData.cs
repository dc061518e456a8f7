/*
 * Plain data holder for a country: an integer id, a file name and a display name, each read and
 * written through a Get/Set pair with no checks.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CountryData
{
	/// <summary>
	/// Stays 0 until SetCountryId is called.
	/// </summary>
	private int countryId;
	private string countryFileName;
	private string countryDispName;
	public CountryData()
	{
	}
	
	public int GetCountryId()
	{
		return this.countryId;
	}
	
	public void SetCountryId(int countryId)
	{
		this.countryId = countryId;
	}

	public String GetCountryFileName()
	{
		return this.countryFileName;
	}

	public void SetCountryFileName(String countryFileName)
	{
		this.countryFileName = countryFileName;
	}

	public String GetCountryDispName()
	{
		return this.countryDispName;
	}

	public void SetCountryDispName(String countryDispName)
	{
		this.countryDispName = countryDispName;
	}
}
