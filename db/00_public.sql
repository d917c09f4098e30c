-- Schema public: the tables and functions that the Galnelin screens share.

-- 008 GalnelinCore: branches, employees (the user, the handheld PINs) and their authorization levels.
CREATE TABLE public.localidades (
    sucursal varchar PRIMARY KEY,
    descripcion varchar NOT NULL,
    activa boolean NOT NULL DEFAULT true,
    email varchar,
    habilitar_descuentos_sin_tarjeta_lealtad boolean NOT NULL DEFAULT false
);

CREATE TABLE public.empleados (
    codigo_empleado varchar PRIMARY KEY,
    nombre_empleado varchar NOT NULL,
    alias varchar NOT NULL DEFAULT '',
    codigo_cajero varchar NOT NULL DEFAULT ''
);

CREATE TABLE public.empleados_autorizaciones (
    codigo_empleado varchar REFERENCES public.empleados,
    nivel int,
    sucursal varchar REFERENCES public.localidades,
    PRIMARY KEY (codigo_empleado, nivel, sucursal)
);

-- The branch and employee that examples/GalnelinExample/App.config names.
INSERT INTO public.localidades (sucursal, descripcion) VALUES ('01', 'SUCURSAL CENTRAL');
INSERT INTO public.empleados (codigo_empleado, nombre_empleado, alias, codigo_cajero) VALUES ('0001', 'USUARIO DE PRUEBA', 'PRUEBA', '01');

-- 003 Bodega: products and their brands, equivalences and secondary OEM numbers, sellers, stock per branch,
-- suppliers, purchase orders (in transit until received), requisitions between branches and product photos.
-- The example's branch sends its requisitions from this address.
UPDATE public.localidades SET email = 'sucursal01@galnelin.local' WHERE sucursal = '01' AND email IS NULL;

CREATE TABLE public.producto_marcas (
    marca varchar PRIMARY KEY
);

CREATE TABLE public.producto (
    codigoproducto varchar PRIMARY KEY,
    descripcion varchar NOT NULL DEFAULT '',
    oem varchar NOT NULL DEFAULT '',
    marca varchar NOT NULL DEFAULT '',
    minimo int NOT NULL DEFAULT 0,
    maximo int NOT NULL DEFAULT 0,
    unidad_venta int NOT NULL DEFAULT 1,
    cantidad_unidades_por_vehiculo int NOT NULL DEFAULT 1,
    temporal boolean NOT NULL DEFAULT false,
    inhabilitado boolean NOT NULL DEFAULT false,
    marcado_para_inhabilitar boolean NOT NULL DEFAULT false,
    codigoempleado_creacion varchar,
    fecha_creacion timestamp NOT NULL DEFAULT now()
);
-- Codes of the temporary products that the contributions create (T000001, T000002 …).
CREATE SEQUENCE public.producto_temporal_seq;

-- Links between two products: E equivalent, C combo, S service, R replacement.
CREATE TABLE public.t_producto_producto (
    registroid serial PRIMARY KEY,
    codigoproducto_b varchar NOT NULL,
    codigoproducto_r varchar NOT NULL,
    cantidad int NOT NULL DEFAULT 0,
    tipo varchar NOT NULL,
    cantidad_b int NOT NULL DEFAULT 0,
    descuento numeric NOT NULL DEFAULT 0
);

CREATE TABLE public.oemsecundario (
    oemsecundarioid serial PRIMARY KEY,
    codigoproducto varchar NOT NULL,
    oem varchar NOT NULL,
    marca varchar NOT NULL,
    codigoproducto_origen varchar,
    usuario_creo varchar
);

CREATE TABLE public.vendedores (
    codigovendedor varchar PRIMARY KEY,
    nombre varchar NOT NULL,
    sucursal varchar
);

-- ruta: a file path or URL of the product's photo.
CREATE TABLE public.producto_foto (
    codigoproducto varchar PRIMARY KEY,
    ruta varchar NOT NULL
);

CREATE TABLE public.inventario (
    sucursal varchar,
    codigoproducto varchar,
    existencia int NOT NULL DEFAULT 0,
    PRIMARY KEY (sucursal, codigoproducto)
);

CREATE TABLE public.proveedores (
    codigoproveedor varchar PRIMARY KEY,
    nombre varchar NOT NULL
);

CREATE TABLE public.producto_proveedor (
    codigoproducto varchar,
    codigoproveedor varchar REFERENCES public.proveedores,
    costo numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (codigoproducto, codigoproveedor)
);

-- A line is in transit while less than its quantity has been received.
CREATE TABLE public.pedidos (
    numero_pedido serial PRIMARY KEY,
    codigoproveedor varchar REFERENCES public.proveedores,
    fecha timestamp NOT NULL DEFAULT now(),
    codigoempleado varchar
);

CREATE TABLE public.pedidos_detalle (
    detallepedidoid serial PRIMARY KEY,
    numero_pedido int NOT NULL REFERENCES public.pedidos,
    codigoproducto varchar NOT NULL,
    cantidad int NOT NULL,
    cantidad_recibida int NOT NULL DEFAULT 0,
    costo numeric NOT NULL DEFAULT 0
);

CREATE TABLE public.requisiciones (
    numero_requisicion serial PRIMARY KEY,
    sucursal_origen varchar NOT NULL,
    sucursal_destino varchar NOT NULL,
    codigo_solicitante varchar,
    codigo_jefe varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE public.requisiciones_detalle (
    id serial PRIMARY KEY,
    numero_requisicion int NOT NULL REFERENCES public.requisiciones,
    codigoproducto varchar NOT NULL,
    cantidad int NOT NULL
);

CREATE FUNCTION public.sp_insert_t_producto_producto(p_codigoproducto_b varchar, p_codigoproducto_r varchar, p_tipo varchar,
        p_cantidad_b int, p_cantidad_r int, p_descuento numeric) RETURNS int AS $$
    INSERT INTO public.t_producto_producto (codigoproducto_b, codigoproducto_r, tipo, cantidad_b, cantidad, descuento)
    VALUES (trim(p_codigoproducto_b), trim(p_codigoproducto_r), p_tipo, p_cantidad_b, p_cantidad_r, p_descuento)
    RETURNING registroid;
$$ LANGUAGE sql;

CREATE FUNCTION public.sp_update_t_producto_producto(p_registroid int, p_codigoproducto_b varchar, p_codigoproducto_r varchar,
        p_tipo varchar, p_cantidad_b int, p_cantidad_r int, p_descuento numeric) RETURNS int AS $$
    UPDATE public.t_producto_producto
    SET codigoproducto_b = trim(p_codigoproducto_b), codigoproducto_r = trim(p_codigoproducto_r), tipo = p_tipo,
        cantidad_b = p_cantidad_b, cantidad = p_cantidad_r, descuento = p_descuento
    WHERE registroid = p_registroid
    RETURNING registroid;
$$ LANGUAGE sql;

CREATE FUNCTION public.sp_delete_t_producto_producto(p_registroid int) RETURNS int AS $$
    DELETE FROM public.t_producto_producto WHERE registroid = p_registroid RETURNING registroid;
$$ LANGUAGE sql;

CREATE FUNCTION public.v2_sp_insertar_oem_secundario(p_codigoproducto varchar, p_oem varchar, p_marca varchar,
        p_usario_creo_oem_sec varchar) RETURNS int AS $$
    INSERT INTO public.oemsecundario (codigoproducto, oem, marca, codigoproducto_origen, usuario_creo)
    VALUES (trim(p_codigoproducto), trim(p_oem), trim(p_marca), trim(p_codigoproducto), p_usario_creo_oem_sec)
    RETURNING oemsecundarioid;
$$ LANGUAGE sql;

CREATE FUNCTION public.sp_update_oem_secundario(p_oemsecundarioid int, p_codigoproducto varchar, p_oem varchar,
        p_marca varchar) RETURNS int AS $$
    UPDATE public.oemsecundario SET codigoproducto = trim(p_codigoproducto), oem = trim(p_oem), marca = trim(p_marca)
    WHERE oemsecundarioid = p_oemsecundarioid
    RETURNING oemsecundarioid;
$$ LANGUAGE sql;

CREATE FUNCTION public.sp_delete_oem_secundario(p_oemsecundarioid int) RETURNS int AS $$
    DELETE FROM public.oemsecundario WHERE oemsecundarioid = p_oemsecundarioid RETURNING oemsecundarioid;
$$ LANGUAGE sql;

-- 008 purchasing list: the row that every list of the product list returns; what the purchasing list keeps of
-- each order line (worked mark, the order analysis' figures) and what the buyer verified of it; the lists of a
-- supplier and of a supplier's order (their products' figures come from punto_reorden).
CREATE TYPE public.fila_listado_productos AS (
    detalleid int, codigoproducto varchar, oem varchar, marca varchar, descripcion varchar, variabilidad numeric,
    cantidad_pedido int, cantidad_inventario int, cantidad_transito int, cantidad_sugerida int, ventas_x_3 numeric,
    es_reemplazo boolean, seleccionar boolean, analizado boolean, numero_aportacion varchar,
    descripcion_aportacion varchar, ultima_fecha_ingreso_stock_seguridad date, color varchar,
    base_denominador numeric, cant_sistema int, id_certificacion int, nivel_certificacion int,
    accion_realizada varchar, id_reporte int);

-- cant_sistema: the quantity that the analysis suggests; base_denominador: the multiple that the line is ordered in.
ALTER TABLE public.pedidos_detalle
    ADD COLUMN seleccionar boolean NOT NULL DEFAULT false,
    ADD COLUMN codigoempleado_selecciono varchar,
    ADD COLUMN analizado boolean NOT NULL DEFAULT false,
    ADD COLUMN cant_sistema int,
    ADD COLUMN base_denominador numeric;

CREATE TABLE public.pedidos_detalle_verificacion (
    detallepedidoid int PRIMARY KEY REFERENCES public.pedidos_detalle,
    codigoproducto varchar NOT NULL,
    oem varchar NOT NULL,
    descripcion varchar NOT NULL,
    cantidad int NOT NULL,
    fecha timestamp NOT NULL DEFAULT now()
);

-- The lines of the supplier's order; an analysed line is LightGreen, the others White.
CREATE FUNCTION public.ft_proc_analizador_pedidos_dashboard_compras_v2(p_codigo_proveedor varchar, p_numero_pedido varchar)
        RETURNS SETOF public.fila_listado_productos AS $$
BEGIN
    RETURN QUERY
    SELECT d.detallepedidoid, d.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, d.cantidad, v.inventario,
           v.transito, v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo, d.seleccionar, d.analizado, NULL::varchar,
           NULL::varchar, NULL::date, (CASE WHEN d.analizado THEN 'LightGreen' ELSE 'White' END)::varchar,
           d.base_denominador, d.cant_sistema, NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM public.pedidos pe
    JOIN public.pedidos_detalle d ON d.numero_pedido = pe.numero_pedido
    LEFT JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = d.codigoproducto
    WHERE pe.codigoproveedor = p_codigo_proveedor AND pe.numero_pedido::varchar = p_numero_pedido
    ORDER BY d.detallepedidoid;
END
$$ LANGUAGE plpgsql;

-- The products that the supplier sells, each with its last line still pending in the supplier's orders (0 when none).
CREATE FUNCTION public.ft_proc_analizador_proveedores_dashboard_compras(p_codigo_proveedor varchar)
        RETURNS SETOF public.fila_listado_productos AS $$
BEGIN
    RETURN QUERY
    SELECT coalesce(d.detallepedidoid, 0), v.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, d.cantidad,
           v.inventario, v.transito, v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo, coalesce(d.seleccionar, false),
           coalesce(d.analizado, false), NULL::varchar, NULL::varchar, NULL::date,
           (CASE WHEN d.analizado THEN 'LightGreen' ELSE 'White' END)::varchar, d.base_denominador, d.cant_sistema,
           NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM public.producto_proveedor pp
    JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = pp.codigoproducto
    LEFT JOIN LATERAL (SELECT l.* FROM public.pedidos_detalle l JOIN public.pedidos pe ON pe.numero_pedido = l.numero_pedido
                       WHERE pe.codigoproveedor = pp.codigoproveedor AND l.codigoproducto = pp.codigoproducto
                         AND l.cantidad > l.cantidad_recibida
                       ORDER BY l.detallepedidoid DESC LIMIT 1) d ON true
    WHERE pp.codigoproveedor = p_codigo_proveedor
    ORDER BY v.codigoproducto;
END
$$ LANGUAGE plpgsql;

-- Saves what the buyer verified of an order line: its quantity, and its product code unless that is blank (NULL).
CREATE FUNCTION public.ft_guarda_detalle_verificacion_pedido(p_codigoproducto varchar, p_oem varchar, p_descripcion varchar,
        p_cantidadpedido int, p_detalleid int) RETURNS int AS $$
    WITH linea AS (
        UPDATE public.pedidos_detalle SET codigoproducto = coalesce(p_codigoproducto, codigoproducto), cantidad = p_cantidadpedido
        WHERE detallepedidoid = p_detalleid
        RETURNING detallepedidoid, codigoproducto)
    INSERT INTO public.pedidos_detalle_verificacion AS v (detallepedidoid, codigoproducto, oem, descripcion, cantidad)
    SELECT detallepedidoid, codigoproducto, p_oem, p_descripcion, p_cantidadpedido FROM linea
    ON CONFLICT (detallepedidoid) DO UPDATE SET codigoproducto = excluded.codigoproducto, oem = excluded.oem,
        descripcion = excluded.descripcion, cantidad = excluded.cantidad, fecha = now()
    RETURNING v.detallepedidoid;
$$ LANGUAGE sql;

-- Orders the line the system's quantity raised by the percentage, in whole multiples of the denominator (a line
-- that the analysis has not seen has neither, and the update fails).
CREATE FUNCTION public.ft_asigna_cantidad_sugerida_sistema_v2(p_detalle_id int, p_base_denominador numeric,
        p_porcentaje_incremento numeric, p_sugerido_sistema int) RETURNS int AS $$
    UPDATE public.pedidos_detalle
    SET cantidad = (ceil(p_sugerido_sistema * (1 + p_porcentaje_incremento / 100) / p_base_denominador) * p_base_denominador)::int
    WHERE detallepedidoid = p_detalle_id
    RETURNING cantidad;
$$ LANGUAGE sql;

-- 005 invoicing (quotes and invoices) and 009 reports: customers and credit accounts, mechanics, guarantors of
-- short-term credit (CCP), prices, quotes, invoices and their commissions, call-centre tickets and notes,
-- authorization keys and tokens, outgoing mail accounts, exchange rates, home deliveries and purchases.
CREATE TABLE public.clientes (
    codigocliente varchar PRIMARY KEY,
    nombre varchar NOT NULL,
    telefono varchar NOT NULL DEFAULT '',
    telefono2 varchar NOT NULL DEFAULT '',
    fax varchar NOT NULL DEFAULT '',
    celular varchar NOT NULL DEFAULT '',
    correo varchar NOT NULL DEFAULT '',
    rtn varchar NOT NULL DEFAULT ''
);

-- The customer a branch bills when the sale needs no loyalty card for its discounts.
CREATE TABLE public.clientes_tienda_sucursal (
    sucursal varchar PRIMARY KEY,
    codigocliente varchar NOT NULL REFERENCES public.clientes
);

CREATE TABLE public.cuentascredito (
    cuentacredito varchar PRIMARY KEY,
    codigocliente varchar REFERENCES public.clientes,
    nombre varchar NOT NULL,
    rtn varchar NOT NULL DEFAULT '',
    diasplazo int NOT NULL DEFAULT 0,
    limitecredito numeric(14,2) NOT NULL DEFAULT 0,
    es_incobrable boolean NOT NULL DEFAULT false,
    es_ccp boolean NOT NULL DEFAULT false,
    destino_fiscal varchar NOT NULL DEFAULT '',
    acumula_puntos boolean NOT NULL DEFAULT false,
    factor_multiplicador_puntos numeric(6,2) NOT NULL DEFAULT 1,
    cliente_lealtad_id int
);

-- comision: percent of the net sale.
CREATE TABLE public.mecanicos (
    codigomecanico varchar PRIMARY KEY,
    nombre varchar NOT NULL,
    comision numeric(6,2) NOT NULL DEFAULT 0
);

-- Rates that reduce commissions: isc (tax on commissions) always, ctc (credit-card charge) on card sales.
CREATE TABLE public.comisiones_parametros (
    isc numeric(6,2) NOT NULL,
    ctc numeric(6,2) NOT NULL
);
INSERT INTO public.comisiones_parametros VALUES (0, 0);

-- Seller commission percent by branch, invoice billing type (Factura.Tipo_Facturacion_'s name) and invoice type (1 cash, 2 credit).
CREATE TABLE public.comisiones_porcentaje (
    sucursal varchar,
    tipofacturacion varchar,
    tipofactura int,
    porcentaje numeric(6,2) NOT NULL,
    PRIMARY KEY (sucursal, tipofacturacion, tipofactura)
);

-- Branches that bill short-term credit (CCP), and the sellers who guarantee it with their credit amount.
CREATE TABLE public.ccp_sucursales (
    sucursal varchar PRIMARY KEY
);

CREATE TABLE public.ccp_avales (
    codigovendedor varchar PRIMARY KEY,
    monto_credito numeric(14,2) NOT NULL DEFAULT 0,
    aplica_ccp boolean NOT NULL DEFAULT true
);

-- Price of a product per price type (0: the usual price).
CREATE TABLE public.producto_precio (
    codigoproducto varchar,
    tipoprecio int NOT NULL DEFAULT 0,
    precio numeric(14,2) NOT NULL,
    PRIMARY KEY (codigoproducto, tipoprecio)
);

-- Banks that finance a sale in monthly payments (extra financing).
CREATE TABLE public.extrafinanciamiento_emisores (
    codigoemisor int PRIMARY KEY,
    nombre varchar NOT NULL,
    tasa_interes numeric(6,2) NOT NULL DEFAULT 0
);

-- The key an employee gives to authorize (md5 of it).
CREATE TABLE public.empleados_claves (
    codigo_empleado varchar PRIMARY KEY,
    clave varchar NOT NULL
);

-- An authorization granted during a sale, ended when the sale is saved or dropped.
CREATE TABLE public.autorizacion_tokens (
    token varchar PRIMARY KEY,
    codigo_empleado varchar,
    fecha_creacion timestamp NOT NULL DEFAULT now(),
    fecha_finalizado timestamp
);

CREATE TABLE public.televentas_ticket (
    ticket_id serial PRIMARY KEY,
    cliente_id_experto int NOT NULL DEFAULT 0,
    codigovendedor varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE SEQUENCE public.cotizaciones_numero_seq;

CREATE TABLE public.cotizaciones (
    numerocotizacion varchar PRIMARY KEY,
    sucursal varchar NOT NULL,
    codigocliente varchar,
    cuentacredito varchar,
    nombrecliente varchar NOT NULL DEFAULT '',
    tipopago int NOT NULL DEFAULT 1,
    carnetexoneracion varchar NOT NULL DEFAULT '',
    fecha timestamp NOT NULL,
    fechavence timestamp NOT NULL,
    subtotal numeric(14,2) NOT NULL DEFAULT 0,
    descuento numeric(14,2) NOT NULL DEFAULT 0,
    impuesto numeric(14,2) NOT NULL DEFAULT 0,
    total numeric(14,2) NOT NULL DEFAULT 0,
    observaciones text NOT NULL DEFAULT '',
    atencion varchar NOT NULL DEFAULT '',
    codigovendedor varchar NOT NULL DEFAULT '',
    facturada boolean NOT NULL DEFAULT false,
    formapago int NOT NULL DEFAULT 1,
    telefono varchar NOT NULL DEFAULT '',
    telefono2 varchar NOT NULL DEFAULT '',
    fax varchar NOT NULL DEFAULT '',
    celular varchar NOT NULL DEFAULT '',
    correo varchar NOT NULL DEFAULT '',
    cliente_experto_id int,
    cliente_exclusivo_id int,
    tipofacturacion varchar NOT NULL DEFAULT '',
    ticket_id int
);

CREATE TABLE public.cotizacionesdetalle (
    numerotransaccion serial PRIMARY KEY,
    numerocotizacion varchar NOT NULL REFERENCES public.cotizaciones,
    sucursal varchar NOT NULL,
    codigoproducto varchar NOT NULL,
    cantidad numeric(14,2) NOT NULL,
    descuento numeric(14,2) NOT NULL DEFAULT 0,
    precioventa numeric(14,2) NOT NULL,
    subtotal numeric(14,2) NOT NULL,
    descripcion varchar NOT NULL DEFAULT '',
    inventario numeric(14,2) NOT NULL DEFAULT 0,
    tipo varchar NOT NULL DEFAULT '',
    tipoprecioacordado int NOT NULL DEFAULT 0,
    permitir_cambio_precio boolean NOT NULL DEFAULT false,
    permitir_cambio_descuento boolean NOT NULL DEFAULT false,
    unidadventa int NOT NULL DEFAULT 1,
    porcentaje_descuento_obligatorio numeric(6,2) NOT NULL DEFAULT 0,
    objeto_promocion text,
    celda_padre int,
    fila_padre_detalle int,
    es_producto_promocional boolean,
    objeto_detalle_promo text,
    costo_producto_especial numeric(14,2)
);

-- The note a call-centre operator leaves on a quote.
CREATE TABLE public.cotizaciones_nota_adicional (
    numerocotizacion varchar PRIMARY KEY REFERENCES public.cotizaciones,
    nota text NOT NULL
);

CREATE SEQUENCE public.facturas_numero_seq;

-- An invoice. Cash invoices wait (pendiente) until the cashier settles them; id_forma_entrega: 1 at the branch,
-- 3 home delivery.
CREATE TABLE public.facturas (
    numerofactura varchar PRIMARY KEY,
    sucursal varchar NOT NULL,
    fechaemision timestamp NOT NULL,
    fechavence timestamp NOT NULL,
    tipofactura int NOT NULL,
    tipofacturacion int NOT NULL DEFAULT 0, -- Factura.Tipo_Facturacion_: 0 POS, 1 Mayorista, 2 Flota …
    formapago int NOT NULL DEFAULT 1,
    origen_facturacion int NOT NULL DEFAULT 0,
    codigocliente varchar,
    cuentacredito varchar,
    nombrecliente varchar NOT NULL DEFAULT '',
    rtn_cliente varchar NOT NULL DEFAULT '',
    cf_nombre_apellido varchar NOT NULL DEFAULT '',
    cf_numero_identificacion varchar NOT NULL DEFAULT '',
    cf_tipo_documento int NOT NULL DEFAULT 0,
    destino_fiscal varchar NOT NULL DEFAULT '',
    carnetexoneracion varchar NOT NULL DEFAULT '',
    ordencompra varchar NOT NULL DEFAULT '',
    observaciones text NOT NULL DEFAULT '',
    subtotal numeric(14,2) NOT NULL,
    descuento numeric(14,2) NOT NULL,
    impuesto numeric(14,2) NOT NULL,
    total numeric(14,2) NOT NULL,
    saldo numeric(14,2) NOT NULL,
    tasa_cambio numeric(14,4) NOT NULL DEFAULT 1,
    codigovendedor varchar NOT NULL DEFAULT '',
    cliente_exclusivo_id int NOT NULL DEFAULT 0,
    cliente_experto_id int NOT NULL DEFAULT 0,
    factor_multiplicador_puntos numeric(6,2) NOT NULL DEFAULT 0,
    ticket_id int,
    es_ccp boolean NOT NULL DEFAULT false,
    codigovendedor_aval varchar,
    ccp_codigojefecomercial varchar,
    codigo_emisor_extraf int NOT NULL DEFAULT 0,
    tasa_interes_extraf numeric(6,2) NOT NULL DEFAULT 0,
    num_meses_extraf int NOT NULL DEFAULT 0,
    es_refactura boolean NOT NULL DEFAULT false,
    numero_factura_referencia varchar,
    refactura_devolucion_completada boolean NOT NULL DEFAULT false,
    preanulada boolean NOT NULL DEFAULT false,
    anulada boolean NOT NULL DEFAULT false,
    pendiente boolean NOT NULL DEFAULT true,
    id_forma_entrega int NOT NULL DEFAULT 1,
    cajaid varchar,
    cajeroid varchar,
    numero_nota_credito_asociada varchar,
    cantidad_impresiones int NOT NULL DEFAULT 0,
    numeroordentrabajo int
);

CREATE TABLE public.facturasdetalle (
    id serial PRIMARY KEY,
    numerofactura varchar NOT NULL REFERENCES public.facturas,
    sucursal varchar NOT NULL,
    codigoproducto varchar NOT NULL,
    descripcion varchar NOT NULL DEFAULT '',
    cantidad numeric(14,2) NOT NULL,
    precioventa numeric(14,2) NOT NULL,
    descuento numeric(14,2) NOT NULL DEFAULT 0,
    subtotal numeric(14,2) NOT NULL,
    tipoprecioacordado int NOT NULL DEFAULT 0,
    es_producto_promocional boolean NOT NULL DEFAULT false,
    costo_producto_especial numeric(14,2) NOT NULL DEFAULT 0
);

-- The promotions (combos) applied to an invoice.
CREATE TABLE public.factura_promocion_tipo (
    id serial PRIMARY KEY,
    numerofactura varchar NOT NULL REFERENCES public.facturas,
    promocion_id int NOT NULL,
    tipo varchar NOT NULL DEFAULT ''
);

-- Commissions; cero marks those of credit sales, dated 1000 years ahead until the invoice is collected.
CREATE TABLE public.comisiones_vendedor (
    id serial PRIMARY KEY,
    numerofactura varchar NOT NULL,
    codigovendedor varchar NOT NULL,
    comision numeric(14,2) NOT NULL,
    fecha timestamp NOT NULL,
    cero boolean NOT NULL DEFAULT false
);

CREATE TABLE public.comisiones_mecanico (
    id serial PRIMARY KEY,
    numerofactura varchar NOT NULL,
    codigomecanico varchar NOT NULL,
    fecha timestamp NOT NULL,
    comision numeric(14,2) NOT NULL,
    cero boolean NOT NULL DEFAULT false,
    sucursal varchar NOT NULL
);

-- Outgoing mail accounts, the account of each branch, and the mail body per document type.
CREATE TABLE public.correo_configuracion (
    email varchar PRIMARY KEY,
    password varchar NOT NULL DEFAULT '',
    smtp_server varchar NOT NULL,
    smtp_port int NOT NULL DEFAULT 25,
    enable_ssl boolean NOT NULL DEFAULT false
);

CREATE TABLE public.correo_salida_sucursal (
    sucursal varchar PRIMARY KEY,
    email varchar NOT NULL REFERENCES public.correo_configuracion
);

-- {cliente}, {vendedor}, {sucursal} and {correo} in cuerpo are replaced when a mail is written.
CREATE TABLE public.correo_plantilla (
    tipo_documento varchar PRIMARY KEY,
    cuerpo text NOT NULL
);
INSERT INTO public.correo_plantilla VALUES
    ('COTIZACION', '<p>Estimado(a) {cliente}:</p><p>Adjunto encontrará la cotización solicitada en GALNELIN {sucursal}.</p><p>Le atendió: {vendedor}. Para cualquier consulta escríbanos a {correo}.</p>'),
    ('FACTURA', '<p>Estimado(a) {cliente}:</p><p>Adjunto encontrará su factura de GALNELIN {sucursal}.</p><p>Le atendió: {vendedor}. Para cualquier consulta escríbanos a {correo}.</p>');

-- Exchange rate of a branch's base currency to the local one, by date.
CREATE TABLE public.moneda_cambio (
    sucursal varchar,
    fecha date,
    tasa_base_local numeric(14,4) NOT NULL,
    PRIMARY KEY (sucursal, fecha)
);

CREATE TABLE public.servicio_domicilio (
    id serial PRIMARY KEY,
    numerofactura varchar NOT NULL REFERENCES public.facturas,
    sucursal varchar NOT NULL,
    direccion text NOT NULL,
    telefono varchar NOT NULL DEFAULT '',
    codigoempleado varchar NOT NULL,
    fecha timestamp NOT NULL DEFAULT now()
);

-- Purchases (009): moneda LPS is local, any other is converted with the rate given to the report.
CREATE TABLE public.compras (
    numerodocumento varchar,
    codigoproveedor varchar,
    sucursal varchar,
    fecha date NOT NULL,
    tipocompra int NOT NULL DEFAULT 1,
    diasplazo int NOT NULL DEFAULT 0,
    moneda varchar NOT NULL DEFAULT 'LPS',
    PRIMARY KEY (numerodocumento, codigoproveedor, sucursal)
);

-- costo: unit cost in the purchase's currency; costo_anterior: the product's local cost before this purchase.
CREATE TABLE public.compras_detalle (
    id serial PRIMARY KEY,
    numerodocumento varchar NOT NULL,
    codigoproveedor varchar NOT NULL,
    sucursal varchar NOT NULL,
    codigoproducto varchar NOT NULL,
    cantidad numeric(14,2) NOT NULL,
    costo numeric(14,4) NOT NULL,
    costo_anterior numeric(14,4) NOT NULL DEFAULT 0,
    FOREIGN KEY (numerodocumento, codigoproveedor, sucursal) REFERENCES public.compras
);

-- Today's open quotes of a loyalty customer (tipo 1), or of a customer code (any other tipo).
CREATE FUNCTION public.ft_retorna_cotizaciones_cliente_resiente_call_center(p_tipo_cliente int, p_codigo_cliente varchar)
RETURNS TABLE (numerocotizacion varchar, fecha timestamp, nombrecliente varchar, total numeric) LANGUAGE sql AS $$
    SELECT c.numerocotizacion, c.fecha, c.nombrecliente, c.total FROM public.cotizaciones c
    WHERE NOT c.facturada AND c.fecha::date = current_date
      AND CASE WHEN p_tipo_cliente = 1
               THEN p_codigo_cliente IN (c.cliente_exclusivo_id::varchar, c.cliente_experto_id::varchar)
               ELSE c.codigocliente = p_codigo_cliente END
    ORDER BY c.fecha DESC;
$$;

CREATE FUNCTION public.ft_retorna_total_cotizaciones_cliente_resiente_call_center(p_tipo_cliente int, p_codigo_cliente varchar)
RETURNS int LANGUAGE sql AS $$
    SELECT count(*)::int FROM public.ft_retorna_cotizaciones_cliente_resiente_call_center(p_tipo_cliente, p_codigo_cliente);
$$;

-- The invoices of a credit account that are past due and not yet paid.
CREATE FUNCTION public.ft_saldos_vencidos_cuenta_credito(p_cuentacredito varchar)
RETURNS TABLE (numerofactura varchar, fechavence timestamp, saldo numeric) LANGUAGE sql AS $$
    SELECT f.numerofactura, f.fechavence, f.saldo FROM public.facturas f
    WHERE f.cuentacredito = p_cuentacredito AND f.tipofactura = 2 AND NOT f.anulada AND f.saldo > 0
      AND f.fechavence < now()
    ORDER BY f.fechavence;
$$;

-- The unpaid balance of a credit account.
CREATE FUNCTION public.ft_saldo_cuenta_credito(p_cuentacredito varchar) RETURNS numeric LANGUAGE sql AS $$
    SELECT coalesce(sum(f.saldo), 0) FROM public.facturas f
    WHERE f.cuentacredito = p_cuentacredito AND f.tipofactura = 2 AND NOT f.anulada;
$$;

-- What a guarantor may still lend: the credit amount less the unpaid CCP invoices they guaranteed.
CREATE FUNCTION public.ft_monto_disponible_aval_ccp(p_codigovendedor varchar) RETURNS numeric LANGUAGE sql AS $$
    SELECT coalesce((SELECT a.monto_credito FROM public.ccp_avales a WHERE a.codigovendedor = p_codigovendedor), 0)
         - coalesce((SELECT sum(f.saldo) FROM public.facturas f
                     WHERE f.es_ccp AND NOT f.anulada AND f.codigovendedor_aval = p_codigovendedor), 0);
$$;

-- The CCP account of an expert customer ('CCP' and the customer id), made on its first CCP sale; each CCP sale
-- sets its term: 15 days for payment form 5, 30 for 6.
CREATE FUNCTION public.ft_crear_cuenta_ccp_experto(p_cliente_experto_id int, p_forma_pago int) RETURNS varchar
LANGUAGE plpgsql AS $$
DECLARE
    v_cuenta varchar := 'CCP' || p_cliente_experto_id;
BEGIN
    INSERT INTO public.cuentascredito (cuentacredito, nombre, rtn, diasplazo, es_ccp, cliente_lealtad_id)
    SELECT v_cuenta, c.nombre, coalesce(nullif(c.rtn, ''), c.cedula), CASE WHEN p_forma_pago = 5 THEN 15 ELSE 30 END,
           true, c.cliente_id
    FROM lealtad.clientes c WHERE c.cliente_id = p_cliente_experto_id
    ON CONFLICT (cuentacredito) DO UPDATE SET diasplazo = EXCLUDED.diasplazo;
    RETURN v_cuenta;
END;
$$;

-- The percent of a seller's commission for a branch, billing type and invoice type (0 when none is set).
CREATE FUNCTION public.ft_porcentaje_comision_vendedor(p_sucursal varchar, p_tipofacturacion varchar, p_tipofactura int)
RETURNS numeric LANGUAGE sql AS $$
    SELECT coalesce((SELECT porcentaje FROM public.comisiones_porcentaje
                     WHERE sucursal = p_sucursal AND tipofacturacion = p_tipofacturacion AND tipofactura = p_tipofactura), 0);
$$;

-- Links a credit invoice to the points of its account: factor of the account when it accumulates points,
-- p_factor otherwise. Returns the factor set.
CREATE FUNCTION public.ft_revisar_actualiza_puntos_lealtad_factura_credito(p_numerofactura varchar, p_factor int)
RETURNS numeric LANGUAGE sql AS $$
    UPDATE public.facturas f
    SET factor_multiplicador_puntos = CASE WHEN c.acumula_puntos THEN c.factor_multiplicador_puntos ELSE p_factor END,
        cliente_exclusivo_id = CASE WHEN c.acumula_puntos AND f.cliente_exclusivo_id = 0
                                    THEN coalesce(c.cliente_lealtad_id, 0) ELSE f.cliente_exclusivo_id END
    FROM public.cuentascredito c
    WHERE f.numerofactura = p_numerofactura AND f.tipofactura = 2 AND c.cuentacredito = f.cuentacredito
    RETURNING f.factor_multiplicador_puntos;
$$;

-- Whether an invoice was saved whole: its lines add up to its subtotal.
CREATE FUNCTION public.ft_valida_factura_grabacion(p_numerofactura varchar) RETURNS boolean LANGUAGE sql AS $$
    SELECT EXISTS (SELECT 1 FROM public.facturas f
                   WHERE f.numerofactura = p_numerofactura
                     AND f.subtotal = (SELECT coalesce(sum(d.subtotal), 0) FROM public.facturasdetalle d
                                       WHERE d.numerofactura = f.numerofactura));
$$;

-- Whether the product has a photo.
CREATE FUNCTION public.sp_devuelve_si_producto_tiene_foto(codigoproducto varchar) RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    RETURN EXISTS (SELECT 1 FROM public.producto_foto f WHERE f.codigoproducto = trim(sp_devuelve_si_producto_tiene_foto.codigoproducto));
END;
$$;

-- The lines of a purchase with their costs in local currency (p_cambio converts a foreign one): cumulative
-- quantity, share of the total, new list cost against the old cost.
CREATE FUNCTION public.rpt_compras_p_v2(p_numerodocumento varchar, p_codigoproveedor char, p_sucursal char, p_cambio numeric)
RETURNS TABLE (numerodocumento varchar, codigoproveedor varchar, nombreproveedor varchar, fecha date, tipocompra_d varchar,
               diasplazo int, moneda varchar, oem varchar, codigoproducto varchar, descripcion varchar, cantidad numeric,
               cantidad_acumulada numeric, porcentaje_total numeric, preciounitario numeric, total numeric,
               costocompra numeric, costo_lista numeric, costoviejo numeric, diferencia numeric, porcentaje numeric,
               unidad_venta int)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY
    WITH l AS (
        SELECT c.numerodocumento, c.codigoproveedor, pr.nombre AS nombreproveedor, c.fecha,
               (CASE WHEN c.tipocompra = 2 THEN 'CREDITO' ELSE 'CONTADO' END)::varchar AS tipocompra_d, c.diasplazo, c.moneda,
               p.oem, d.codigoproducto, p.descripcion, d.cantidad, d.id, d.costo AS preciounitario,
               d.cantidad * d.costo AS total,
               round(d.costo * CASE WHEN c.moneda = 'LPS' THEN 1 ELSE p_cambio END, 4) AS costocompra,
               d.costo_anterior AS costoviejo, p.unidad_venta, pp.costo AS costo_proveedor
        FROM public.compras c
        JOIN public.compras_detalle d ON d.numerodocumento = c.numerodocumento AND d.codigoproveedor = c.codigoproveedor
                                     AND d.sucursal = c.sucursal
        JOIN public.proveedores pr ON pr.codigoproveedor = c.codigoproveedor
        LEFT JOIN public.producto p ON p.codigoproducto = d.codigoproducto
        LEFT JOIN public.producto_proveedor pp ON pp.codigoproducto = d.codigoproducto AND pp.codigoproveedor = c.codigoproveedor
        WHERE c.numerodocumento = trim(p_numerodocumento) AND c.codigoproveedor = trim(p_codigoproveedor)
          AND c.sucursal = trim(p_sucursal))
    SELECT l.numerodocumento, l.codigoproveedor, l.nombreproveedor, l.fecha, l.tipocompra_d, l.diasplazo, l.moneda,
           l.oem, l.codigoproducto, l.descripcion, l.cantidad,
           sum(l.cantidad) OVER (ORDER BY l.id),
           round(l.total * 100 / nullif(sum(l.total) OVER (), 0), 2),
           l.preciounitario, l.total, l.costocompra, coalesce(l.costo_proveedor, l.costocompra), l.costoviejo,
           coalesce(l.costo_proveedor, l.costocompra) - l.costoviejo,
           round((coalesce(l.costo_proveedor, l.costocompra) - l.costoviejo) * 100 / nullif(l.costoviejo, 0), 1),
           l.unidad_venta
    FROM l ORDER BY l.id;
END;
$$;

-- The example's data for invoicing and the purchase report: branch 01's employee 0001 also sells, two products
-- with prices and stock, the branch's mail account and commission, and a purchase of a supplier.
INSERT INTO public.vendedores (codigovendedor, nombre, sucursal) VALUES ('0001', 'USUARIO DE PRUEBA', '01');
INSERT INTO public.producto (codigoproducto, descripcion, oem, marca, unidad_venta) VALUES
    ('FIL-001', 'FILTRO DE ACEITE', 'OEM-15400', 'BOSCH', 1), ('BUJ-002', 'BUJIA IRIDIUM', 'OEM-22401', 'NGK', 4);
INSERT INTO public.producto_precio VALUES ('FIL-001', 0, 180), ('BUJ-002', 0, 95.5);
INSERT INTO public.inventario VALUES ('01', 'FIL-001', 25), ('01', 'BUJ-002', 40);
INSERT INTO public.comisiones_porcentaje VALUES ('01', 'POS', 1, 2);
INSERT INTO public.correo_configuracion (email, smtp_server, smtp_port) VALUES ('cotizaciones@galnelin.local', '127.0.0.1', 2525);
INSERT INTO public.correo_salida_sucursal VALUES ('01', 'cotizaciones@galnelin.local');
INSERT INTO public.proveedores VALUES ('P001', 'REPUESTOS DEL NORTE');
INSERT INTO public.moneda_cambio VALUES ('01', '2026-01-01', 24.5);
INSERT INTO public.compras VALUES ('C-0001', 'P001', '01', '2026-03-02', 2, 30, 'USD');
INSERT INTO public.compras_detalle (numerodocumento, codigoproveedor, sucursal, codigoproducto, cantidad, costo, costo_anterior) VALUES
    ('C-0001', 'P001', '01', 'FIL-001', 12, 4.8, 110), ('C-0001', 'P001', '01', 'BUJ-002', 40, 2.1, 50);

-- 006 CuentasxCobrar: the cash box. Cashiers and cash boxes, the documents paid or released there (receipts,
-- exchanges and returns, credit and debit notes, besides the invoices), payment methods, payments with their
-- lines and paid documents, credit signatures, annulment marks, print counters and the cash cuts.
CREATE TABLE public.cajeros (
    codigocajero varchar PRIMARY KEY,
    nombrecajero varchar NOT NULL,
    cajaid varchar NOT NULL,
    sucursal varchar NOT NULL
);

CREATE TABLE public.cajas (
    cajaid varchar,
    sucursal varchar,
    abierta boolean NOT NULL DEFAULT false,
    cajeroid varchar,
    fecha_apertura timestamp,
    fecha_cierre timestamp,
    PRIMARY KEY (cajaid, sucursal)
);

-- A closed cash cut of a date: nothing more is posted to it.
CREATE TABLE public.liquidaciones (
    fecha date,
    sucursal varchar,
    cajaid varchar,
    cerrada boolean NOT NULL DEFAULT true,
    PRIMARY KEY (fecha, sucursal, cajaid)
);

-- Pause between print jobs of a branch's cash box, in milliseconds.
CREATE TABLE public.caja_ajustes (
    sucursal varchar PRIMARY KEY,
    delay_ms int NOT NULL DEFAULT 0
);

CREATE TABLE public.b_banco (
    codigobanco int PRIMARY KEY,
    bancodescripcion varchar NOT NULL
);

CREATE TABLE public.b_cuentasbancarias (
    id_numero_cuenta serial PRIMARY KEY,
    numerocuenta varchar NOT NULL,
    codigobanco int NOT NULL REFERENCES public.b_banco
);

CREATE TABLE public.recibos (
    numerorecibo varchar,
    sucursal varchar,
    cliente varchar NOT NULL DEFAULT '',
    fecha timestamp NOT NULL DEFAULT now(),
    monto numeric(14,2) NOT NULL,
    cajaid varchar,
    cajeroid varchar,
    PRIMARY KEY (numerorecibo, sucursal)
);

CREATE TABLE public.cambiosdevoluciones (
    numerodocumento varchar,
    sucursal varchar,
    numerofactura varchar NOT NULL,
    cliente varchar NOT NULL DEFAULT '',
    fecha timestamp NOT NULL DEFAULT now(),
    subtotal numeric(14,2) NOT NULL DEFAULT 0,
    descuento numeric(14,2) NOT NULL DEFAULT 0,
    impuesto numeric(14,2) NOT NULL DEFAULT 0,
    total numeric(14,2) NOT NULL DEFAULT 0,
    cdpendiente boolean NOT NULL DEFAULT true,
    fechacdliberado date,
    cajaid varchar,
    cajeroid varchar,
    cantidad_impresiones int NOT NULL DEFAULT 0,
    PRIMARY KEY (numerodocumento, sucursal)
);

CREATE TABLE public.notascredito (
    numeronota varchar,
    sucursal varchar,
    numerofactura varchar NOT NULL,
    numerocambiodevolucion varchar,
    cliente varchar NOT NULL DEFAULT '',
    fecha timestamp NOT NULL DEFAULT now(),
    monto numeric(14,2) NOT NULL,
    pendiente boolean NOT NULL DEFAULT true,
    fechaliberado date,
    cajaid varchar,
    cajeroid varchar,
    cantidad_impresiones int NOT NULL DEFAULT 0,
    PRIMARY KEY (numeronota, sucursal)
);

CREATE TABLE public.notasdebito (
    numeronota varchar,
    sucursal varchar,
    cliente varchar NOT NULL DEFAULT '',
    cuentacredito varchar,
    fecha timestamp NOT NULL DEFAULT now(),
    monto numeric(14,2) NOT NULL,
    PRIMARY KEY (numeronota, sucursal)
);

-- The document types of the cashier's list.
CREATE TABLE public.tipos_documentos_caja (
    tipo int PRIMARY KEY,
    descripcion varchar NOT NULL
);
INSERT INTO public.tipos_documentos_caja VALUES (1, 'FACTURAS CONTADO'), (2, 'FACTURAS CREDITO'), (3, 'RECIBOS'),
    (4, 'CAMBIOS Y DEVOLUCIONES'), (5, 'NOTAS DE CREDITO'), (6, 'NOTAS DE DEBITO');

-- Payment methods: es_efectivo ones (cash, credit notes, deposits, certificates) go to the cash detail, es_tarjeta ones are cards.
CREATE TABLE public.tipoemisor (
    tipoemisor int PRIMARY KEY,
    descripcion varchar NOT NULL,
    es_efectivo boolean NOT NULL DEFAULT true,
    es_tarjeta boolean NOT NULL DEFAULT false,
    activo boolean NOT NULL DEFAULT true,
    orden int NOT NULL DEFAULT 0
);
INSERT INTO public.tipoemisor VALUES (0, 'EFECTIVO', true, false, true, 1), (1, 'TARJETA DE CREDITO/DEBITO', false, true, true, 2),
    (2, 'CHEQUE', false, false, true, 3), (7, 'NOTA DE CREDITO', true, false, true, 4), (8, 'CERTIFICADO DE REGALO', true, false, true, 5),
    (11, 'DEPOSITO A CUENTA', true, false, true, 6);

CREATE TABLE public.pagos_encabezado (
    id_pago serial PRIMARY KEY,
    documentos varchar NOT NULL,
    sucursal varchar NOT NULL,
    cajaid varchar,
    cajeroid varchar,
    total numeric(14,2) NOT NULL,
    cambio numeric(14,2) NOT NULL DEFAULT 0,
    tipo varchar NOT NULL,
    fecha_posteo date NOT NULL,
    usuario varchar,
    fecha_registro timestamp NOT NULL DEFAULT now()
);

CREATE TABLE public.pagos_detalle (
    id serial PRIMARY KEY,
    id_pago int NOT NULL REFERENCES public.pagos_encabezado,
    tipoemisor int NOT NULL REFERENCES public.tipoemisor,
    monto numeric(14,2) NOT NULL,
    impuesto numeric(14,2) NOT NULL DEFAULT 0,
    comision numeric(14,2) NOT NULL DEFAULT 0,
    codigo_banco int,
    cuenta varchar,
    codigo_emisor_extraf varchar
);

CREATE TABLE public.pagos_documentos (
    id_pago int NOT NULL REFERENCES public.pagos_encabezado,
    numerodocumento varchar NOT NULL,
    tipo varchar NOT NULL,
    sucursal varchar NOT NULL,
    PRIMARY KEY (numerodocumento, tipo, sucursal)
);

-- Credit documents that the customer signed, which posts them without payment.
CREATE TABLE public.documentos_credito_firmados (
    numerodocumento varchar,
    sucursal varchar,
    tipo int,
    fecha_posteo date NOT NULL,
    cajaid varchar,
    cajeroid varchar,
    PRIMARY KEY (numerodocumento, sucursal, tipo)
);

CREATE TABLE public.motivos_anulacion (
    id_motivo serial PRIMARY KEY,
    descripcion varchar NOT NULL
);
INSERT INTO public.motivos_anulacion (descripcion) VALUES ('ERROR EN LA FACTURACION'), ('EL CLIENTE DESISTIO DE LA COMPRA'), ('PRODUCTO SIN EXISTENCIA');

CREATE TABLE public.documentos_anulacion (
    numerodocumento varchar,
    sucursal varchar,
    id_motivo int NOT NULL REFERENCES public.motivos_anulacion,
    observacion varchar NOT NULL DEFAULT '',
    usuario varchar,
    fecha timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (numerodocumento, sucursal)
);

-- Commissions already paid out: a document with one cannot be annulled.
CREATE TABLE public.comisiones_pagadas (
    numerodocumento varchar PRIMARY KEY,
    fecha_pago date NOT NULL DEFAULT current_date
);

CREATE TABLE public.documentos_reimpresiones (
    id serial PRIMARY KEY,
    tipo varchar NOT NULL,
    numerodocumento varchar NOT NULL,
    sucursal varchar,
    usuario varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

-- Invoices whose loyalty points were credited at the cash box.
CREATE TABLE public.facturas_puntos_acreditados (
    numerofactura varchar PRIMARY KEY,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE public.tarjetas_banpais_prefijos (
    prefijo varchar PRIMARY KEY
);

-- Where unenrolment e-mails go.
CREATE TABLE public.correos_desenrolamiento (
    correo varchar PRIMARY KEY,
    activo boolean NOT NULL DEFAULT true
);

-- The file storage's address on this machine (the file server of the README's starts).
CREATE TABLE public.configuracion_almacenamiento (
    base_url varchar NOT NULL
);
INSERT INTO public.configuracion_almacenamiento VALUES ('http://127.0.0.1:8089/');

-- The cashier of examples/GalnelinExample/App.config's employee, and the banks.
INSERT INTO public.cajeros VALUES ('01', 'CAJERO DE PRUEBA', '1', '01');
INSERT INTO public.b_banco VALUES (1, 'BANCO ATLANTIDA'), (2, 'BANPAIS');
INSERT INTO public.b_cuentasbancarias (numerocuenta, codigobanco) VALUES ('1100-2233-44', 1), ('2200-3344-55', 2);
INSERT INTO public.tarjetas_banpais_prefijos VALUES ('457322'), ('530121');
INSERT INTO public.correos_desenrolamiento VALUES ('auditoria@empresa.example');

CREATE FUNCTION public.ft_carga_tipos_documentos_caja()
RETURNS TABLE (tipo int, descripcion varchar)
LANGUAGE sql AS $$ SELECT t.tipo, t.descripcion FROM public.tipos_documentos_caja t ORDER BY t.tipo; $$;

-- The documents waiting at the cash box of a branch up to a date: pending cash invoices (1), unsigned credit invoices (2),
-- unpaid receipts (3), unreleased exchanges and returns (4), unreleased credit notes (5), debit notes neither paid nor signed (6).
CREATE FUNCTION public.sp_carga_documentos_pendientes_caja(p_fecha timestamp, p_sucursal char)
RETURNS TABLE (tipo int, numerofactura varchar, valor_1 numeric, valor_2 timestamp, cliente varchar, id_forma_entrega int,
               forma_entrega varchar, forma_pago varchar, tiene_depositos boolean, marcada_anular boolean)
LANGUAGE plpgsql AS $$
DECLARE
    v_sucursal varchar := trim(p_sucursal);
BEGIN
    RETURN QUERY
    SELECT f.tipofactura, f.numerofactura::varchar, f.total, f.fechaemision::timestamp, f.nombrecliente::varchar, f.id_forma_entrega,
           (CASE f.id_forma_entrega WHEN 2 THEN 'AUTOSERVICIO' WHEN 3 THEN 'DOMICILIO' ELSE 'TIENDA' END)::varchar,
           (CASE f.formapago WHEN 2 THEN 'TARJETA DEBITO' WHEN 3 THEN 'TARJETA CREDITO' WHEN 4 THEN 'EXTRA FINANCIAMIENTO' ELSE 'EFECTIVO' END)::varchar,
           EXISTS (SELECT 1 FROM api_facturacion.depositos d WHERE d.numero_factura = f.numerofactura),
           EXISTS (SELECT 1 FROM public.documentos_anulacion a WHERE a.numerodocumento = f.numerofactura AND a.sucursal = f.sucursal)
    FROM public.facturas f
    WHERE f.sucursal = v_sucursal AND NOT f.anulada AND f.fechaemision::date <= p_fecha::date
      AND ((f.tipofactura = 1 AND f.pendiente)
        OR (f.tipofactura = 2 AND NOT EXISTS (SELECT 1 FROM public.documentos_credito_firmados s WHERE s.numerodocumento = f.numerofactura AND s.sucursal = f.sucursal AND s.tipo = 2)))
    UNION ALL
    SELECT 3, r.numerorecibo, r.monto, r.fecha, r.cliente, 1, 'TIENDA', 'EFECTIVO', false, false
    FROM public.recibos r
    WHERE r.sucursal = v_sucursal AND r.fecha::date <= p_fecha::date
      AND NOT EXISTS (SELECT 1 FROM public.pagos_documentos p WHERE p.numerodocumento = r.numerorecibo AND p.tipo = 'REC' AND p.sucursal = r.sucursal)
    UNION ALL
    SELECT 4, c.numerodocumento, c.total, c.fecha, c.cliente, 1, 'TIENDA', 'EFECTIVO', false, false
    FROM public.cambiosdevoluciones c
    WHERE c.sucursal = v_sucursal AND c.cdpendiente AND c.fecha::date <= p_fecha::date
    UNION ALL
    SELECT 5, n.numeronota, n.monto, n.fecha, n.cliente, 1, 'TIENDA', 'EFECTIVO', false, false
    FROM public.notascredito n
    WHERE n.sucursal = v_sucursal AND n.pendiente AND n.fecha::date <= p_fecha::date
    UNION ALL
    SELECT 6, d.numeronota, d.monto, d.fecha, d.cliente, 1, 'TIENDA', 'EFECTIVO', false, false
    FROM public.notasdebito d
    WHERE d.sucursal = v_sucursal AND d.fecha::date <= p_fecha::date
      AND NOT EXISTS (SELECT 1 FROM public.pagos_documentos p WHERE p.numerodocumento = d.numeronota AND p.tipo = 'N/D' AND p.sucursal = d.sucursal)
      AND NOT EXISTS (SELECT 1 FROM public.documentos_credito_firmados s WHERE s.numerodocumento = d.numeronota AND s.sucursal = d.sucursal AND s.tipo = 6)
    ORDER BY 1, 4;
END $$;

CREATE FUNCTION public.v4_sp_carga_facturas_contado_pendientes(p_fecha timestamp, p_sucursal char)
RETURNS TABLE (tipo int, numerofactura varchar, valor_1 numeric, valor_2 timestamp, cliente varchar, id_forma_entrega int,
               forma_entrega varchar, forma_pago varchar, tiene_depositos boolean, marcada_anular boolean)
LANGUAGE sql AS $$ SELECT * FROM public.sp_carga_documentos_pendientes_caja(p_fecha, p_sucursal) d WHERE d.tipo = 1; $$;

CREATE FUNCTION public.ft_hay_liquidacion_cerrada_para_esta_fecha_y_sucursal(p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS boolean LANGUAGE sql AS $$
    SELECT EXISTS (SELECT 1 FROM public.liquidaciones l WHERE l.fecha = p_fecha AND l.sucursal = p_sucursal AND l.cajaid = p_cajaid AND l.cerrada);
$$;

CREATE FUNCTION public.ft_abrir_cerrar_caja(p_cajaid varchar, p_sucursal varchar, p_cajeroid varchar, p_abrir boolean)
RETURNS boolean LANGUAGE sql AS $$
    INSERT INTO public.cajas AS c (cajaid, sucursal, abierta, cajeroid, fecha_apertura, fecha_cierre)
    VALUES (p_cajaid, p_sucursal, p_abrir, p_cajeroid, CASE WHEN p_abrir THEN now() END, CASE WHEN NOT p_abrir THEN now() END)
    ON CONFLICT (cajaid, sucursal) DO UPDATE SET abierta = p_abrir, cajeroid = p_cajeroid,
        fecha_apertura = CASE WHEN p_abrir THEN now() ELSE c.fecha_apertura END,
        fecha_cierre = CASE WHEN NOT p_abrir THEN now() ELSE c.fecha_cierre END
    RETURNING abierta;
$$;

CREATE FUNCTION public.ft_liberar_cambiodevolucion(p_numero_cambiodevolucion varchar, p_fecha_liberado date)
RETURNS void LANGUAGE sql AS $$
    UPDATE public.cambiosdevoluciones SET cdpendiente = false, fechacdliberado = p_fecha_liberado WHERE numerodocumento = p_numero_cambiodevolucion;
$$;

CREATE FUNCTION public.ft_liberar_notacredito(p_sucursal varchar, p_numeronota varchar, p_fechaliberado date, p_caja varchar, p_cajero varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE public.notascredito SET pendiente = false, fechaliberado = p_fechaliberado, cajaid = p_caja, cajeroid = p_cajero
    WHERE numeronota = p_numeronota AND sucursal = p_sucursal;
$$;

-- The invoice of a credit note, the loyalty customer of that invoice ('' when none), the points that the note takes back
-- (its amount, times the invoice's points factor when it has one), and whether the invoice's points were credited.
CREATE FUNCTION public.ft_devuelve_numerofactura_de_nc(p_numero_notacredito varchar, p_sucursal varchar)
RETURNS TABLE (numerofactura varchar, cliente_lealtad varchar, puntos varchar, puntos_acreditados boolean)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY
    SELECT f.numerofactura::varchar,
           coalesce(coalesce(nullif(f.cliente_exclusivo_id, 0), nullif(f.cliente_experto_id, 0))::varchar, ''),
           round(n.monto * CASE WHEN f.factor_multiplicador_puntos > 0 THEN f.factor_multiplicador_puntos ELSE 1 END)::int::varchar,
           EXISTS (SELECT 1 FROM public.facturas_puntos_acreditados a WHERE a.numerofactura = f.numerofactura)
    FROM public.notascredito n JOIN public.facturas f ON f.numerofactura = n.numerofactura
    WHERE n.numeronota = p_numero_notacredito AND n.sucursal = p_sucursal;
END $$;

CREATE FUNCTION public.ft_devuelve_cambiodevolucion_de_nc(p_numero_notacredito varchar, p_sucursal varchar)
RETURNS varchar LANGUAGE sql AS $$
    SELECT n.numerocambiodevolucion FROM public.notascredito n WHERE n.numeronota = p_numero_notacredito AND n.sucursal = p_sucursal;
$$;

-- The documents of a branch that wait for their first print.
CREATE FUNCTION public.sp_devuelve_documento_pendiente_imprimir(sucursal varchar, tipodocumento varchar)
RETURNS SETOF varchar LANGUAGE plpgsql AS $$
BEGIN
    IF tipodocumento = 'FACTURAS_TALLER' THEN
        RETURN QUERY SELECT f.numerofactura::varchar FROM public.facturas f
            WHERE f.sucursal = $1 AND f.numeroordentrabajo IS NOT NULL AND f.cantidad_impresiones = 0 AND NOT f.anulada ORDER BY 1;
    ELSIF tipodocumento = 'FACTURAS_CREDITO' THEN
        RETURN QUERY SELECT f.numerofactura::varchar FROM public.facturas f
            WHERE f.sucursal = $1 AND f.tipofactura = 2 AND f.cantidad_impresiones = 0 AND NOT f.anulada ORDER BY 1;
    ELSIF tipodocumento = 'NOTAS_CREDITO' THEN
        RETURN QUERY SELECT n.numeronota FROM public.notascredito n WHERE n.sucursal = $1 AND n.cantidad_impresiones = 0 ORDER BY 1;
    ELSIF tipodocumento = 'CAMBIOS_DEVOLUCIONES' THEN
        RETURN QUERY SELECT c.numerodocumento FROM public.cambiosdevoluciones c WHERE c.sucursal = $1 AND c.cantidad_impresiones = 0 ORDER BY 1;
    END IF;
END $$;

CREATE FUNCTION public.ft_incrementar_impresiones_documento(p_tipo varchar, p_numero varchar, p_sucursal varchar, p_reimpresion boolean, p_usuario varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
    v_filas int;
BEGIN
    IF p_tipo = 'CambioDevolucion' THEN
        UPDATE public.cambiosdevoluciones SET cantidad_impresiones = cantidad_impresiones + 1 WHERE numerodocumento = p_numero AND sucursal = p_sucursal;
    ELSE
        UPDATE public.notascredito SET cantidad_impresiones = cantidad_impresiones + 1 WHERE numeronota = p_numero AND sucursal = p_sucursal;
    END IF;
    GET DIAGNOSTICS v_filas = ROW_COUNT;
    IF v_filas > 0 AND p_reimpresion THEN
        INSERT INTO public.documentos_reimpresiones (tipo, numerodocumento, sucursal, usuario) VALUES (p_tipo, p_numero, p_sucursal, p_usuario);
    END IF;
    RETURN v_filas > 0;
END $$;

CREATE FUNCTION public.sp_devuelve_ajuste_delay_impresora_caja(sucursal varchar)
RETURNS int LANGUAGE sql AS $$
    SELECT coalesce((SELECT a.delay_ms FROM public.caja_ajustes a WHERE a.sucursal = $1), 0);
$$;

CREATE FUNCTION public.sp_devuelve_nombre_cajero(p_cajero_id varchar)
RETURNS varchar LANGUAGE sql AS $$ SELECT c.nombrecajero FROM public.cajeros c WHERE c.codigocajero = p_cajero_id; $$;

CREATE FUNCTION public.v2_dev_true_comision_pagada(p_num_cambiodev varchar)
RETURNS boolean LANGUAGE sql AS $$ SELECT EXISTS (SELECT 1 FROM public.comisiones_pagadas c WHERE c.numerodocumento = p_num_cambiodev); $$;

CREATE FUNCTION public.ft_marcar_documento_anular(p_numero_documento varchar, p_sucursal varchar, p_id_motivo int, p_observacion varchar, p_usuario varchar)
RETURNS boolean LANGUAGE sql AS $$
    INSERT INTO public.documentos_anulacion (numerodocumento, sucursal, id_motivo, observacion, usuario)
    VALUES (p_numero_documento, p_sucursal, p_id_motivo, p_observacion, p_usuario) RETURNING true;
$$;

CREATE FUNCTION public.ft_firmar_documento_credito(p_numero_documento varchar, p_sucursal varchar, p_fecha_posteo date, p_tipo_documento int,
                                                   p_cajaid varchar, p_cajeroid varchar)
RETURNS boolean LANGUAGE sql AS $$
    INSERT INTO public.documentos_credito_firmados VALUES (p_numero_documento, p_sucursal, p_tipo_documento, p_fecha_posteo, p_cajaid, p_cajeroid)
    RETURNING true;
$$;

-- Points of an invoice, or of the invoice that an exchange or return comes from, go to a loyalty customer only.
CREATE FUNCTION public.ft_verifica_factura_aplica_puntos_cliente_lealtad(p_numerofactura varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    RETURN coalesce((SELECT f.cliente_exclusivo_id > 0 OR f.cliente_experto_id > 0 FROM public.facturas f
                     WHERE f.numerofactura = p_numerofactura
                        OR f.numerofactura = (SELECT c.numerofactura FROM public.cambiosdevoluciones c WHERE c.numerodocumento = p_numerofactura LIMIT 1)
                     LIMIT 1), false);
END $$;

CREATE FUNCTION public.ft_mant_actualiza_puntos_acreditado_factura_cliente_lealtad(p_numerofactura varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO public.facturas_puntos_acreditados (numerofactura) VALUES (p_numerofactura) ON CONFLICT DO NOTHING;
$$;

CREATE FUNCTION public.ft_tarjeta_aplica_descuento_banpais(p_numero_tarjeta varchar)
RETURNS boolean LANGUAGE sql AS $$
    SELECT EXISTS (SELECT 1 FROM public.tarjetas_banpais_prefijos t WHERE p_numero_tarjeta LIKE t.prefijo || '%');
$$;

-- Takes the active Banpais promotion's percent off the invoice's total, once; returns the new total.
CREATE FUNCTION public.ft_aplicar_descuento_banpais_en_facturas(p_numero_factura varchar)
RETURNS numeric LANGUAGE plpgsql AS $$
DECLARE
    v_porcentaje numeric := (SELECT p.porcentaje FROM lealtad.promocion_banpais p WHERE p.activa ORDER BY p.id DESC LIMIT 1);
    v_total numeric;
BEGIN
    IF v_porcentaje IS NULL THEN RAISE EXCEPTION 'No hay promoción Banpais activa'; END IF;
    INSERT INTO lealtad.facturas_descuento_banpais (numerofactura, porcentaje) VALUES (p_numero_factura, v_porcentaje);
    UPDATE public.facturas SET descuento = descuento + round(total * v_porcentaje / 100, 2),
                               total = total - round(total * v_porcentaje / 100, 2),
                               saldo = saldo - round(total * v_porcentaje / 100, 2)
    WHERE numerofactura = p_numero_factura RETURNING total INTO v_total;
    RETURN v_total;
END $$;

CREATE FUNCTION public.v3_sp_update_caja_cajero_fact(p_numerofact varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.facturas SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerofactura = p_numerofact;
END $$;

CREATE FUNCTION public.v2_sp_update_caja_cajero_rec(p_numerofact varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS void LANGUAGE sql AS $$ UPDATE public.recibos SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerorecibo = p_numerofact; $$;

CREATE FUNCTION public.v2_sp_update_caja_cajero_cd(p_numerocd varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE public.cambiosdevoluciones SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerodocumento = p_numerocd;
$$;

CREATE FUNCTION public.ft_actualiza_caja_cajero_nota_credito(p_cajaid varchar, p_cajeroid varchar, p_num_nota varchar)
RETURNS void LANGUAGE sql AS $$ UPDATE public.notascredito SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numeronota = p_num_nota; $$;

CREATE FUNCTION public.ft_vendedor_es_call_center(p_codigovendedor varchar, p_ticket_id int)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    RETURN coalesce(p_ticket_id, 0) > 0 OR EXISTS (SELECT 1 FROM public.televentas_ticket t WHERE t.codigovendedor = p_codigovendedor);
END $$;

CREATE FUNCTION public.ft_guardar_pago_encabezado(p_documentos varchar, p_sucursal varchar, p_cajaid varchar, p_cajeroid varchar,
                                                  p_total numeric, p_cambio numeric, p_tipo varchar, p_fecha_posteo date, p_usuario varchar)
RETURNS int LANGUAGE sql AS $$
    INSERT INTO public.pagos_encabezado (documentos, sucursal, cajaid, cajeroid, total, cambio, tipo, fecha_posteo, usuario)
    VALUES (p_documentos, p_sucursal, p_cajaid, p_cajeroid, p_total, p_cambio, p_tipo, p_fecha_posteo, p_usuario) RETURNING id_pago;
$$;

CREATE FUNCTION public.ft_guardar_pago_detalle(p_id_pago int, p_tipoemisor int, p_monto numeric, p_impuesto numeric, p_comision numeric,
                                               p_codigo_banco int, p_cuenta varchar, p_codigo_emisor_extraf varchar)
RETURNS int LANGUAGE sql AS $$
    INSERT INTO public.pagos_detalle (id_pago, tipoemisor, monto, impuesto, comision, codigo_banco, cuenta, codigo_emisor_extraf)
    VALUES (p_id_pago, p_tipoemisor, p_monto, p_impuesto, p_comision, p_codigo_banco, p_cuenta, p_codigo_emisor_extraf) RETURNING id;
$$;

-- A paid invoice is no longer pending; a paid exchange or return is released.
CREATE FUNCTION public.ft_guardar_documento_pagado(p_id_pago int, p_numero_documento varchar, p_tipo varchar, p_sucursal varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO public.pagos_documentos VALUES (p_id_pago, p_numero_documento, p_tipo, p_sucursal);
    IF p_tipo = 'FACT' THEN
        UPDATE public.facturas SET pendiente = false, saldo = 0 WHERE numerofactura = p_numero_documento AND sucursal = p_sucursal;
    ELSIF p_tipo = 'C/D' THEN
        UPDATE public.cambiosdevoluciones SET cdpendiente = false WHERE numerodocumento = p_numero_documento AND sucursal = p_sucursal;
    END IF;
    RETURN true;
END $$;

-- How an invoice was paid: the lines of its payments.
CREATE FUNCTION public.ft_consulta_forma_pago_factura(p_numero_factura varchar)
RETURNS TABLE (fecha_posteo date, cajaid varchar, cajeroid varchar, forma_pago varchar, monto numeric, impuesto numeric, comision numeric, cuenta varchar)
LANGUAGE sql AS $$
    SELECT e.fecha_posteo, e.cajaid, e.cajeroid, t.descripcion, d.monto, d.impuesto, d.comision, d.cuenta
    FROM public.pagos_documentos p
    JOIN public.pagos_encabezado e ON e.id_pago = p.id_pago
    JOIN public.pagos_detalle d ON d.id_pago = e.id_pago
    JOIN public.tipoemisor t ON t.tipoemisor = d.tipoemisor
    WHERE p.numerodocumento = p_numero_factura AND p.tipo = 'FACT'
    ORDER BY d.id;
$$;

CREATE FUNCTION public.ft_get_correos_enviar_desenrolamiento()
RETURNS varchar LANGUAGE sql AS $$
    SELECT string_agg(c.correo, ';' ORDER BY c.correo) FROM public.correos_desenrolamiento c WHERE c.activo;
$$;

CREATE FUNCTION public.ft_proc_devulve_bancos_asociados_galnelin()
RETURNS TABLE (id_numero_cuenta int, cuenta_banco varchar, nombre varchar)
LANGUAGE sql AS $$
    SELECT c.id_numero_cuenta, c.numerocuenta, b.bancodescripcion
    FROM public.b_cuentasbancarias c JOIN public.b_banco b ON b.codigobanco = c.codigobanco ORDER BY c.numerocuenta;
$$;
