// Stand-in for the held sale web service behind ApiHelper's UrlApi setting, which is not in this
// repository. It takes POST HeldSale/Save (also with the double slash that ApiHelper makes) with
// the body { HeldSale, Details }, stores the held sale and its lines in MariaDB (tables HeldSale
// and HeldSaleDetail, the lines under the new HeldSaleID) and answers the new HeldSaleID.
// Settings come from the environment (stubs/settings.env, loaded by start.sh).
using System.Net;
using System.Text;
using System.Text.Json;
using MySqlConnector;

namespace HeldSaleApiStandIn
{
    public static class Program
    {
        private static string connectionString;

        /// <summary>
        /// Each table's columns, read once: start.sh loads the schema before it starts this program.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, HashSet<string>> Columns =
            new System.Collections.Concurrent.ConcurrentDictionary<string, HashSet<string>>();

        public static void Main()
        {
            string Setting(string name) => Environment.GetEnvironmentVariable(name)
                ?? throw new InvalidOperationException("Setting " + name + " is missing (stubs/settings.env).");

            connectionString = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1",
                Port = uint.Parse(Setting("MARIADB_PORT")),
                Database = Setting("MARIADB_DATABASE"),
                UserID = Setting("MARIADB_USER"),
                Password = Setting("MARIADB_PASSWORD"),
            }.ConnectionString;

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Setting("HELDSALE_API_PORT") + "/");
            listener.Start();
            Console.WriteLine("Held sale API stand-in listening on " + string.Join(", ", listener.Prefixes));
            while (true)
            {
                var context = listener.GetContext();
                Task.Run(() => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            int status = 200;
            string body;
            try
            {
                string path = context.Request.Url.AbsolutePath.Trim('/');
                if (context.Request.HttpMethod != "POST" || !path.Equals("HeldSale/Save", StringComparison.OrdinalIgnoreCase))
                {
                    status = 404;
                    body = "Not found";
                }
                else
                {
                    string json = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    body = Save(json).ToString();
                }
            }
            catch (Exception ex) when (ex is JsonException || ex is KeyNotFoundException || ex is InvalidOperationException)
            {
                status = 400;
                body = "The body is not a held sale: " + ex.Message;
            }
            catch (Exception ex)
            {
                status = 500;
                body = ex.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Stores the held sale and its lines in one transaction and gives the new HeldSaleID.
        /// </summary>
        private static long Save(string json)
        {
            using var document = JsonDocument.Parse(json);
            JsonElement heldSale = document.RootElement.GetProperty("HeldSale");
            if (heldSale.ValueKind != JsonValueKind.Object)
            {
                throw new InvalidOperationException("HeldSale is missing.");
            }
            using var connection = new MySqlConnection(connectionString);
            connection.Open();
            using var transaction = connection.BeginTransaction();
            long id = Insert(connection, transaction, "HeldSale", heldSale, "HeldSaleID", null);
            if (document.RootElement.TryGetProperty("Details", out JsonElement details) && details.ValueKind == JsonValueKind.Array)
            {
                foreach (JsonElement line in details.EnumerateArray())
                {
                    Insert(connection, transaction, "HeldSaleDetail", line, "HeldSaleDetailID", id);
                }
            }
            transaction.Commit();
            return id;
        }

        /// <summary>
        /// Inserts the object's properties that are columns of the table, leaving out its key; a
        /// line gets the new HeldSaleID.
        /// </summary>
        private static long Insert(MySqlConnection connection, MySqlTransaction transaction, string table, JsonElement row, string key, long? heldSaleId)
        {
            HashSet<string> columns = Columns.GetOrAdd(table, name =>
            {
                var found = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using var schema = new MySqlCommand("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @table", connection, transaction);
                schema.Parameters.AddWithValue("@table", name);
                using var reader = schema.ExecuteReader();
                while (reader.Read())
                {
                    found.Add(reader.GetString(0));
                }
                return found;
            });

            var command = new MySqlCommand { Connection = connection, Transaction = transaction };
            var names = new List<string>();
            foreach (JsonProperty property in row.EnumerateObject())
            {
                if (!columns.Contains(property.Name) || property.Name.Equals(key, StringComparison.OrdinalIgnoreCase)
                    || (heldSaleId != null && property.Name.Equals("HeldSaleID", StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }
                names.Add(property.Name);
                command.Parameters.AddWithValue("@p" + command.Parameters.Count, ValueOf(property.Value));
            }
            if (heldSaleId != null)
            {
                names.Add("HeldSaleID");
                command.Parameters.AddWithValue("@p" + command.Parameters.Count, heldSaleId);
            }
            command.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", names.Select(n => "`" + n + "`"))
                + ") VALUES (" + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")";
            command.ExecuteNonQuery();
            return command.LastInsertedId;
        }

        private static object ValueOf(JsonElement value)
        {
            switch (value.ValueKind)
            {
                case JsonValueKind.Number:
                    return value.GetDecimal();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                case JsonValueKind.String:
                    return value.TryGetDateTime(out DateTime date) ? date : value.GetString();
                default:
                    return DBNull.Value;
            }
        }
    }
}
