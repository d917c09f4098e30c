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
