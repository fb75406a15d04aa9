// Does the host's part that the desktop front end does through COM: registers the OLE DB provider
// (here the stand-in in stubs/OleDb), points the connection string at the shipped database, and calls
// the configurators. It prints what it gets.
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using ALTADOR;
using ALTADOR.ALTADOR2.Configuration;

DbProviderFactories.RegisterFactory("System.Data.OleDb", OleDbFactory.Instance);
string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(AppContext.BaseDirectory, "Data", "ALTADOR.sql");

ucALTADOR altador = new ucALTADOR();
altador.OpenConnection(connection);
Configuration config = new Configuration();
config.iLanguageID = 1;
Print("Valve types", altador.GetOptions(config, Sizing.VALVE_TYPE));
config.iValveTypeID = 1;
Print("Valve models of type 1", altador.GetOptions(config, Sizing.VALVE_MODEL));
altador.CloseConnection();

Valve valve = new Valve(OleDbFactory.Instance, connection);
valve[AttributeIds.ValveType].UpdateOptions();
StringAttribute valveType = valve.ValveType();
StringOption[] types = valveType.GetOptions();
Console.WriteLine("Valve configurator, valve types:");
foreach (StringOption option in types) Console.WriteLine("  " + option.Id + " " + option.Value);
valveType.SelectedValue = types[1];
valve[AttributeIds.ValveModel].UpdateOptions();
StringAttribute valveModel = valve.ValveModel();
Console.WriteLine("Valve configurator, models of " + types[1].Value + ":");
foreach (StringOption option in valveModel.GetOptions()) Console.WriteLine("  " + option.Id + " " + option.Value);

static void Print(string title, ADODB.Recordset rs)
{
    Console.WriteLine(title + ":");
    for (rs.MoveFirst(); !rs.EOF; rs.MoveNext()) Console.WriteLine("  " + rs.Fields[0].Value + " " + rs.Fields[1].Value);
}
