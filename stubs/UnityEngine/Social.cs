// Stand-in for the Unity engine: Social and the UnityEngine.SocialPlatforms interfaces, a sign-in kept in memory whose callbacks run at the start of the next frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	/// <summary>
	/// These interfaces declare only the members the game uses; Unity's ILocalUser, IAchievement,
	/// IScore and ILeaderboard also carry user names, dates, ranks and more.
	/// </summary>
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
	public interface IAchievement {
		string id { get; set; }
	}
	public interface IScore {
		long value { get; set; }
	}
	public interface ILeaderboard {
		string id { get; set; }
		IScore localUserScore { get; }
		void LoadScores(Action<bool> callback);
	}
}

namespace UnityEngine {
	public static class Social {
		class Usuario : ILocalUser {
			public bool authenticated { get; set; }
			public void Authenticate(Action<bool> callback) => Depois(() => { authenticated = true; callback?.Invoke(true); });
		}
		class Conquista : IAchievement {
			public string id { get; set; }
			public double percentCompleted { get; set; }
		}
		class Pontos : IScore {
			public long value { get; set; }
		}
		class Placar : ILeaderboard {
			public string id { get; set; }
			public IScore localUserScore { get; private set; }
			public void LoadScores(Action<bool> callback) {
				string meu = id;
				Depois(() => {
					// A signed-in load succeeds; a board with no score of the user leaves localUserScore null.
					if (melhores.TryGetValue(meu ?? "", out long valor)) {
						localUserScore = new Pontos { value = valor };
					}
					callback?.Invoke(usuario.authenticated);
				});
			}
		}

		static Usuario usuario = new Usuario();
		static readonly Dictionary<string, long> melhores = new Dictionary<string, long>();
		static readonly Dictionary<string, Conquista> conquistas = new Dictionary<string, Conquista>();
		internal static void Reiniciar() { usuario = new Usuario(); melhores.Clear(); conquistas.Clear(); }
		static void Depois(Action a) => Motor.chamadasSociais.Add(a);

		public static ILocalUser localUser => usuario;
		public static void ReportScore(long valor, string placar, Action<bool> callback) {
			melhores[placar] = melhores.TryGetValue(placar, out long antes) ? Math.Max(antes, valor) : valor;
			Depois(() => callback?.Invoke(true));
		}
		public static void ReportProgress(string conquista, double progresso, Action<bool> callback) {
			if (!conquistas.TryGetValue(conquista, out var c)) conquistas[conquista] = c = new Conquista { id = conquista };
			c.percentCompleted = Math.Max(c.percentCompleted, progresso);
			Depois(() => callback?.Invoke(true));
		}
		public static void LoadAchievements(Action<IAchievement[]> callback) {
			IAchievement[] lista = conquistas.Values.Select(c => (IAchievement) new Conquista { id = c.id, percentCompleted = c.percentCompleted }).ToArray();
			Depois(() => callback?.Invoke(lista));
		}
		public static ILeaderboard CreateLeaderboard() => new Placar();
		public static void ShowAchievementsUI() => Motor.Escrever("Social.ShowAchievementsUI");
		public static void ShowLeaderboardUI() => Motor.Escrever("Social.ShowLeaderboardUI");
	}
}
