using System.Linq;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Infrastructure.Repositories;

namespace EVMETOR.ESHOP5.Domain.Bas.Contract
{
    public interface IBranchService
    {
        t_bd_branch_info GetBranchInfo(string branchNo);
    }
}

namespace EVMETOR.ESHOP5.Domain.Bas.Implement
{
    public class BranchService : Contract.IBranchService
    {
        public t_bd_branch_info GetBranchInfo(string branchNo)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
                return repository.t_bd_branch_info.FirstOrDefault(e => e.branch_no == branchNo);
        }
    }
}
