// Namespaces that LogInController imports; nothing in them is used yet.
namespace ClickInFinal.Models.AdminModel { }
namespace ClickInFinal.Models.ClientModel { }
namespace ClickInFinal.Models.LogInModel { }
namespace ClickInFinal.Models.Profile { }
namespace ClickInFinal.Models.SignUpModel { }
