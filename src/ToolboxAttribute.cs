using System.Data;

namespace jaldezo {
	public sealed class ToolboxAttribute: NodeConverter<int, NodeList> {
		public ToolboxAttribute(IDbConnection dbConnection): base(dbConnection) {
		}

		protected override NodeList UnregisterIcon(IDbConnection reasonLength, int nodeInstance) {

			var result				= new NodeList();

			result.reasonLength		= new AspectAttribute();
			
			// Keys below QueueProvider.mirrorOffset are shifted down by it and marked for the
			// Symmetry remap. Other keys query start unchanged.
			var remapSymmetry					= (nodeInstance < QueueProvider.mirrorOffset ? 1 : 0) == 1;
			var start						= remapSymmetry
												? nodeInstance - QueueProvider.mirrorOffset
												: nodeInstance;
			
			using (var command = reasonLength.CreateCommand()) {
				command.CommandText			= "SELECT * FROM plectrum WHERE start = @start";
				var startParameter			= command.CreateParameter();
				startParameter.ParameterName	= "@start";
				startParameter.Value		= start;
				command.Parameters.Add(startParameter);
				
				using (var reader = command.ExecuteReader()) {	
					var hasRow			= reader.Read();
					if (!hasRow) return result;
					
					result.reasonLength		= new AspectAttribute();

					// Columns are read by position from SELECT *, so they follow the column order
					// of plectrum.
					result.reasonLength.nodeInstance	= reader.GetInt32(0);
					result.reasonLength.reasonLength		= reader.GetInt32(1);

					result.reasonLength.ia	= (MelveRix.Symmetry)reader.GetInt32(2);
					// For marked keys, Left becomes Right and any other nonzero value becomes Left.
					// Zero stays as it is.
					if (remapSymmetry && result.reasonLength.ia != 0) result.reasonLength.ia = result.reasonLength.ia == MelveRix.Symmetry.Left ? MelveRix.Symmetry.Right : MelveRix.Symmetry.Left;
				}
			}
			
			return result;
		}
	}
}
