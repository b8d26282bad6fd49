using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

/// <summary>
/// Runs SQL on the Transactions database (the "Transactions" connection string of Web.config).
/// Values are always passed as parameters, named @p0, @p1, ... in the order given.
/// </summary>
public static class SqlHelper
{
    private static SqliteConnection Open()
    {
        SqliteConnection connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["Transactions"].ConnectionString);
        connection.Open();
        return connection;
    }

    private static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
    {
        SqliteCommand command = connection.CreateCommand();
        command.CommandText = sql;
        for (int i = 0; i < values.Length; i++)
        {
            command.Parameters.AddWithValue("@p" + i, values[i] ?? System.DBNull.Value);
        }
        return command;
    }

    public static DataSet Fill(string sql, params object[] values)
    {
        DataSet ds = new DataSet();
        using (SqliteConnection connection = Open())
        using (SqliteCommand command = Command(connection, sql, values))
        {
            new SqliteDataAdapter(command).Fill(ds);
        }
        return ds;
    }

    public static DataTable FillTable(string sql, params object[] values)
    {
        return Fill(sql, values).Tables[0];
    }

    public static object Scalar(string sql, params object[] values)
    {
        using (SqliteConnection connection = Open())
        using (SqliteCommand command = Command(connection, sql, values))
        {
            return command.ExecuteScalar();
        }
    }

    /// <summary>Runs the statements in one transaction: all of them are saved, or none.</summary>
    public static void Execute(IEnumerable<KeyValuePair<string, object[]>> statements)
    {
        using (SqliteConnection connection = Open())
        using (SqliteTransaction transaction = connection.BeginTransaction())
        {
            foreach (KeyValuePair<string, object[]> statement in statements)
            {
                using (SqliteCommand command = Command(connection, statement.Key, statement.Value))
                {
                    command.Transaction = transaction;
                    command.ExecuteNonQuery();
                }
            }
            transaction.Commit();
        }
    }

    public static void Execute(string sql, params object[] values)
    {
        Execute(new[] { new KeyValuePair<string, object[]>(sql, values) });
    }

    /// <summary>The yyyy-MM-dd text the database keeps a date as.</summary>
    public static string Day(DateTime date)
    {
        return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>Reads a date the pages pass in MM/dd/yyyy (or M/d/yyyy) form.</summary>
    public static DateTime ParseDate(string date)
    {
        return DateTime.Parse(date, CultureInfo.InvariantCulture);
    }

    /// <summary>A column of a row read back from a DataSet's XML; "" when the column is missing.</summary>
    public static string Text(DataRow row, string column)
    {
        return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]).Trim() : "";
    }

    /// <summary>The table an import lists its bad rows in, each with its reason.</summary>
    public static DataTable ImportErrors()
    {
        DataTable errors = new DataTable("Errors");
        errors.Columns.Add("Employee_Id");
        errors.Columns.Add("Reason");
        return errors;
    }

    /// <summary>
    /// Ends an import: with bad rows nothing is saved and their table is returned; else the
    /// statements are saved in one transaction and a one-row table's Message is "Msg: " + message.
    /// </summary>
    public static DataSet SaveImport(DataTable errors, IEnumerable<KeyValuePair<string, object[]>> statements, string message)
    {
        DataSet result = new DataSet();
        if (errors.Rows.Count > 0)
        {
            result.Tables.Add(errors);
            return result;
        }
        Execute(statements);
        result.Tables.Add("Result").Columns.Add("Message");
        result.Tables[0].Rows.Add("Msg: " + message);
        return result;
    }
}
