namespace SoldeRo;

using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using SoldeRo.Http;

#region COM-Visible Customer Service

/// <summary>
/// Management service for customer
/// </summary>
[Guid("131D87BF-B820-4213-8AD4-631FACB51937")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public class CustomerService : BaseService, ICustomerService
{
	/// <summary>
	/// Retrieves list of customers
	/// </summary>
	/// <param name="dto"> ListCustomersRequestDto </param>
	/// <param name="count"> out argument, total number of customers </param>
	public Customer[] ListCustomers(ListCustomersRequestDto dto, out uint Count)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}

		try
		{
			// Every public call below checks initialization first, so a service whose Initialize
			// probe failed throws NOT_INITIALIZED before any request is sent.
			string responseString = Call("list_customers", dto);

			Service.Customer[] result = JsonSerializer.Deserialize<Service.Customer[]>(responseString);
			// Count sets both the array size and the loop bound, so the returned array always has
			// exactly Count entries.
			Count = result.GetListCount();
			Customer[] x = new Customer[Count];
			for (int i = 0; i < Count; i++)
				x[i] = Customer.Wrap(result[i]);
			return x;
		}
		catch (SoldeRoException exception)
		{
			// Library exceptions pass through as they are; any other failure, such as malformed
			// JSON, is wrapped below.
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}
	/// <summary>
	/// Retrieves list of customer labels
	/// </summary>
	/// <param name="dto"> BaseListDto </param>
	/// <param name="count"> out argument, total number of labels </param>
	public CustomerLabel[] ListCustomerLabels(BaseListDto dto, out uint Count)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string responseString = Call("list_customer_labels", dto);

			Service.CustomerLabel[] result = JsonSerializer.Deserialize<Service.CustomerLabel[]>(responseString);
			Count = result.GetListCount();
			CustomerLabel[] x = new CustomerLabel[Count];
			for (int i = 0; i < Count; i++)
				x[i] = CustomerLabel.Wrap(result[i]);
			return x;
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Retrieves list of customer accounts
	/// </summary>
	/// <param name="dto"> BaseListDto </param>
	/// <param name="count"> out argument, total number of accounts </param>
	public CustomerAccount[] ListCustomerAccounts(BaseListDto dto, out uint Count)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string responseString = Call("list_customer_accounts", dto);

			Service.CustomerAccount[] result = JsonSerializer.Deserialize<Service.CustomerAccount[]>(responseString);
			Count = result.GetListCount();
			CustomerAccount[] x = new CustomerAccount[Count];
			for (int i = 0; i < Count; i++)
				x[i] = CustomerAccount.Wrap(result[i]);
			return x;
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Creates new customer account
	/// </summary>
	/// <param name="account"> CustomerAccount</param>
	/// <returns> CustomerAccount </returns>
	public CustomerAccount CreateCustomerAccount(CustomerAccount account)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			// The public object is unwrapped into the service type before sending, and the reply
			// is wrapped back into a new object.
			string responseString = Call("create_customer_account", account.Unwrap());
			return CustomerAccount.Wrap(JsonSerializer.Deserialize<Service.CustomerAccount>(responseString));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Edits customer label
	/// </summary>
	/// <param name="label"> CustomerLabel </param>
	/// <returns> CustomerLabel </returns>
	public CustomerLabel EditCustomerLabel(CustomerLabel label)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string responseString = Call("edit_customer_label", label.Unwrap());
			return CustomerLabel.Wrap(JsonSerializer.Deserialize<Service.CustomerLabel>(responseString));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Edits customer account
	/// </summary>
	/// <param name="account"> CustomerAccount </param>
	/// <returns> CustomerAccount </returns>
	public CustomerAccount EditCustomerAccount(CustomerAccount account)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string responseString = Call("edit_customer_account", account.Unwrap());
			return CustomerAccount.Wrap(JsonSerializer.Deserialize<Service.CustomerAccount>(responseString));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Creates new customer label
	/// </summary>
	/// <param name="label"> CustomerLabel </param>
	/// <returns> CustomerLabel </returns>
	public CustomerLabel CreateCustomerLabel(CustomerLabel label)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string responseString = Call("create_customer_label", label.Unwrap());
			return CustomerLabel.Wrap(JsonSerializer.Deserialize<Service.CustomerLabel>(responseString));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Edits customer
	/// </summary>
	/// <param name="customer"> Customer </param>
	/// <returns> Customer </returns>
	public Customer EditCustomer(Customer customer)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string responseString = Call("edit_customer", customer.Unwrap());
			return Customer.Wrap(JsonSerializer.Deserialize<Service.Customer>(responseString));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Deletes customer label
	/// </summary>
	/// <param name="label"> CustomerLabel </param>
	public void DeleteCustomerLabel(CustomerLabel label)
	{
		// Unlike the other methods, this one neither checks initialization nor wraps foreign
		// exceptions.
		HttpResult(label, "delete_customer_label", out HttpStatusCode code);
		// Any status other than 200 is reported as UNABLE_TO_CONNECT, even when the server was
		// reached.
		if (code != HttpStatusCode.OK)
		{
			Check(Service.MessageCode.UNABLE_TO_CONNECT);
		}
	}

	/// <summary>
	/// Deletes customer account
	/// </summary>
	/// <param name="account"> CustomerAccount </param>
	public void DeleteCustomerAccount(CustomerAccount account)
	{
		HttpResult(account, "delete_customer_account", out HttpStatusCode code);
		if (code != HttpStatusCode.OK)
		{
			Check(Service.MessageCode.UNABLE_TO_CONNECT);
		}
	}

	/// <summary>
	/// Adds label to a customer
	/// </summary>
	/// <param name="labelId"> Label ID </param>
	/// <param name="customerId"> Customer ID </param>
	public void AddLabelToCustomer(uint labelId, ulong customerId)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			// The anonymous type's property names become the payload keys, so renaming them
			// changes what the server receives.
			HttpResult(new
			{
				LabelID = labelId,
				CustomerID = customerId
			}, "add_label_to_customer", out HttpStatusCode code);
			if (code != HttpStatusCode.OK)
			{
				Check(Service.MessageCode.UNABLE_TO_CONNECT);
			}
		}
		catch (SoldeRoException ex)
		{
			throw ex;
		}
		catch (Exception ex2)
		{
			throw new SoldeRoException(ex2);
		}
	}

	/// <summary>
	/// Removes label from a customer
	/// </summary>
	/// <param name="label"> CustomerLabel </param>
	public void RemoveLabelFromCustomer(CustomerLabel label)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			HttpResult(new
			{
				_CLabel = label.Unwrap()
			}, "remove_label_from_customer", out HttpStatusCode code);
			if (code != HttpStatusCode.OK)
			{
				Check(Service.MessageCode.UNABLE_TO_CONNECT);
			}
		}
		catch (SoldeRoException ex)
		{
			throw ex;
		}
		catch (Exception ex2)
		{
			throw new SoldeRoException(ex2);
		}
	}

	/// <summary>
	/// Creates new license customer
	/// </summary>
	/// <param name="dto"> CreateCustomerDto </param>
	public Customer CreateCustomer(CreateCustomerDto dto)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string text = Call("create_customer", dto, out HttpStatusCode responseCode);
			// This check accepts any status up to and including 200 and rejects anything above it,
			// so 201 Created counts as a failure.
			if (responseCode > HttpStatusCode.OK)
			{
				Check(Service.MessageCode.UNABLE_TO_CONNECT);
			}
			return Customer.Wrap(JsonSerializer.Deserialize<Service.Customer>(text));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Deletes customer
	/// </summary>
	/// <param name="customerId"> Customer ID </param>
	public string DeleteCustomer(ulong customerId)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			// The status code is read but not checked; the server's message is returned as it is.
			return MessageFromResult(Call("delete_customer", new
			{
				id = customerId
			}, out HttpStatusCode responseCode));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}
	/// <summary>
	/// Merges customers
	/// </summary>
	/// <param name="customerId"> Customer ID </param>
	/// <param name="customerToMergeId"> Customer to merge ID </param>
	public string MergeCustomers(ulong customerId, ulong customerToMergeId)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			return MessageFromResult(Call("merge_customers",
				new Dictionary<string, ulong>()
					{ { "id", customerId }, { "customer_to_merge", customerToMergeId } }));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}
}

#endregion
