using System;
using System.Data;
using it.Obmetec.tools.database;
using Xunit;

namespace Tests
{
	/// <summary>
	/// MariaDB through ODBC. OBMETEC_TEST_DB holds the connection string; the default points at the
	/// server on this machine as .ci/run sets it up.
	/// </summary>
	public class DatabaseTests
	{
		public static readonly string ConnectionString = Environment.GetEnvironmentVariable("OBMETEC_TEST_DB")
			?? "Driver={MariaDB Unicode};Server=localhost;Port=3306;Database=obmetec;Uid=obmetec;Pwd=obmetec;";

		static IDbCommand Command(IDbSession session, string sql, params object[] values)
		{
			IDbCommand command = session.GetCommand(sql);
			foreach (object value in values)
			{
				IDbDataParameter p = command.CreateParameter();
				p.Value = value;
				command.Parameters.Add(p);
			}
			return command;
		}

		static int Count(IDbSession session, string name)
		{
			using (IDataReader r = session.ExecuteRead(Command(session, "SELECT COUNT(*) FROM prova WHERE nome = ?", name)))
			{
				r.Read();
				return Convert.ToInt32(r.GetValue(0));
			}
		}

		[Fact]
		public void MySqlSessionWritesReadsAndKeepsTransactions()
		{
			IDbSession session = DbSessionFactory.CreateInstance(ConnectionString, "MySql");
			Assert.IsType<MySqlOdbcDbSession>(session);
			session.Open();
			session.ExecuteWrite(Command(session, "CREATE TABLE IF NOT EXISTS prova (id INT AUTO_INCREMENT PRIMARY KEY, nome VARCHAR(50)) ENGINE=InnoDB"));
			string name = Guid.NewGuid().ToString("N");

			int first = session.ExecuteWriteAndReadIdentity(Command(session, "INSERT INTO prova (nome) VALUES (?)", name), new Table("prova"), null);
			int second = session.ExecuteWriteAndReadIdentity(Command(session, "INSERT INTO prova (nome) VALUES (?)", name), new Table("prova"), null);
			Assert.True(first > 0);
			Assert.Equal(first + 1, second);
			using (IDataReader r = session.ExecuteRead(Command(session, "SELECT nome FROM prova WHERE id = ?", second)))
			{
				Assert.True(r.Read());
				Assert.Equal(name, r.GetString(0));
			}

			session.BeginTransaction();
			session.ExecuteWrite(Command(session, "DELETE FROM prova WHERE nome = ?", name));
			session.RollbackTransaction();
			Assert.Equal(2, Count(session, name));
			session.BeginTransaction();
			session.ExecuteWrite(Command(session, "DELETE FROM prova WHERE nome = ?", name));
			session.CommitTransaction();
			Assert.Equal(0, Count(session, name));

			Assert.Throws<DbException>(() => session.getTableList());
			Assert.Throws<DbException>(() => session.ExecuteWrite(session.GetCommand("INSERT INTO nessuna VALUES (1)")));
			session.Close();
		}

		[Fact]
		public void FactoryAndOpenErrorsAreDbExceptions()
		{
			it.Obmetec.tools.util.log.LogManager.Init();
			Assert.Throws<DbException>(() => DbSessionFactory.CreateInstance(ConnectionString, "oracle"));
			Assert.Throws<DbException>(() => DbSessionFactory.CreateInstance());
			Assert.Throws<DbException>(() => DbSessionFactory.CreateInstance(ConnectionString));
			IDbSession wrong = DbSessionFactory.CreateInstance(ConnectionString.Replace("Pwd=obmetec", "Pwd=sbagliata"), "mysql");
			Assert.Throws<DbException>(() => wrong.Open());
		}
	}
}
